/*
 * Base for every request; each request starts with a ten-second timeout that callers may change.
 */
using System;

namespace RIS2.Commands
{
    public abstract class RIS2Request
    {
        private TimeSpan timeOut = new TimeSpan(0, 0, 10);
        public TimeSpan TimeOut
        {
            get { return timeOut; }
            set { this.timeOut = value; }
        }
    }
}
