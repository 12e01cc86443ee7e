using System;
using System.Runtime.CompilerServices;

namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// Common contract for every hook type; Init always receives the host interface that is used
	/// for logging.
	/// </summary>
	public interface IPMUserHook
	{
		/// <summary>
		/// The name of the user hook
		/// </summary>
		string Name { get; }
		/// <summary>
		/// A short description of what the user hook does
		/// </summary>
		string Description { get; }
		/// <summary>
		/// Author of the user hook
		/// </summary>
		string Author { get; }
		/// <summary>
		/// Version of the hook
		/// </summary>
		Version Version { get; }

		/// <summary>
		/// Called when the script has been loaded. Should be used for
		/// initialisation and to update the doc window.
		/// </summary>
		void Init(IPickMaster pickmaster);
		/// <summary>
		/// Called when the storage script hook is released by PM4.
		/// Allow the user hook to clean up everything
		/// </summary>
		void Release();

		/// <summary>
		/// User shall be able to configure which objects this user hook should be enabled for.
		/// </summary>
		/// <param name="objects">list of available objects</param>
		/// <returns>Enabled or not</returns>
		bool Configure(ObjectInfo[] objects);

		/// <summary>
		/// Called when the state needs to be saved. Returns a string representation (xml or other)
		/// </summary>
		void Save(out string strXML);
		/// <summary>
		/// Called when the state needs to be loaded. Gets a string representation.
		/// </summary>
		/// <param name="strXML">String representation.</param>
		/// <returns>Success</returns>
		bool Load(string strXML);

		/// <summary>
		/// Called when production has started.
		/// </summary>
		void ProductionStart();
		/// <summary>
		/// Called when production has stopped
		/// </summary>
		void ProductionStop();
	}
}
