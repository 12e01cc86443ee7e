// Stand-in for the simulation host's SDK: the base of an add-in the host loads. The host calls
// OnLoad once, asks CanActivate before OnActivate, and calls OnDeactivate when the add-in is
// switched off or the host closes.
namespace DRAVEVIO.Robotics.RobotStudio
{
    public abstract class HostedAddInBase
    {
        public virtual void OnLoad()
        {
        }

        public virtual bool CanActivate(out string reason)
        {
            reason = string.Empty;
            return true;
        }

        public virtual bool OnActivate()
        {
            return true;
        }

        public virtual bool CanDeactivate(out string reason)
        {
            reason = string.Empty;
            return true;
        }

        public virtual bool OnDeactivate()
        {
            return true;
        }

        /// <summary>Asks the host to switch the add-in off: OnDeactivate runs when CanDeactivate allows it.</summary>
        public void Deactivate()
        {
            string reason;
            if (CanDeactivate(out reason))
            {
                OnDeactivate();
            }
        }
    }
}
