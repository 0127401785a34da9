/*
 * Holds one crawler worker's id, the page it is on and when it last acted, as plain settable
 * properties with no checks.
 */
using System;

namespace ObvaVex.Spider
{
    public class ThreadActiveTime
    {
        /// <summary>
        /// Starts empty rather than null, so it can be read before any page is set.
        /// </summary>
        private string _currenturl = "";
        public string CurrentUrl
        {
            get { return _currenturl; }
            set { _currenturl = value; }
        }

        private DateTime _lastactive;

        public DateTime LastActive
        {
            get { return _lastactive; }
            set { _lastactive = value; }
        }
        private int _threadid;

        public int ThreadId
        {
            get { return _threadid; }
            set { _threadid = value; }
        }
	  
    }
}
