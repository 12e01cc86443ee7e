namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// Used to interface PM from user hooks
	/// </summary>
	public interface IPickMaster
	{
		/// <summary>
		/// The message is serializable, so it is copied to the host when the hook runs in another
		/// application domain.
		/// </summary>
		void AddLog(LogMessage log);
	}
}
