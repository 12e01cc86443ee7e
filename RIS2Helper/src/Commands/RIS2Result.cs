/*
 * Base for results, carrying a flag that stays false until it is marked timed out.
 */
namespace RIS2.Commands
{
    public abstract class RIS2Result
    {
        private bool hasTimedOut = false;
        public bool HasTimedOut
        {
            get { return hasTimedOut; }
            set { hasTimedOut = value; }
        }
    }
}
