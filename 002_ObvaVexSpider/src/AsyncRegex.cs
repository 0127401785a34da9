/*
 * Runs a regex scan on a separate thread and waits up to a set time for it. Matchs starts
 * Reg.Matchs on a new thread, whose completion event stores the collection in mc. Sleep polls
 * every 100 ms and aborts the thread once the timeout is reached. The caller gets the collection,
 * or null when nothing matched or the scan was aborted.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace ObvaVex.Spider
{
    public class AsyncRegex
    {
        private bool _isTimeout;
        private int _timeout;
        private MatchCollection mc;
        private int sleepCounter;
        private int sleepInterval;
        public bool IsTimeout
        {
            get
            {
                return this._isTimeout;
            }
        }
        public AsyncRegex(int timeout)
        {
            this._timeout = timeout;
            this.sleepCounter = 0;
            this.sleepInterval = 100;
            this._isTimeout = false;
            this.mc = null;
        }
        private void MatchCompleteHandler(MatchCollection mc)
        {
            this.mc = mc;
        }
        public MatchCollection Matchs(Regex regex, string input)
        {
            // mc and the timeout flag are reset so that a value from an earlier call cannot be
            // returned.
            this.mc = null;
            this._isTimeout = false;
            this.sleepCounter = 0;
            AsyncRegex.Reg reg = new AsyncRegex.Reg(regex, input);
            reg.OnMatchComplete += new AsyncRegex.Reg.MatchCompleteHandler(this.MatchCompleteHandler);
            Thread thread = new Thread(new ThreadStart(reg.Matchs));
            thread.Start();
            this.Sleep(thread);
            thread = null;
            return this.mc;
        }
        private void Sleep(Thread t)
        {
            if (t != null && t.IsAlive)
            {
                Thread.Sleep(TimeSpan.FromMilliseconds(this.sleepInterval));
                this.sleepCounter++;
                // With a 10000 ms timeout, the thread is aborted after the hundredth 100 ms poll;
                // each poll adds one recursive call.
                if (this.sleepCounter * this.sleepInterval >= this._timeout)
                {
                    t.Abort();
                    // IsTimeout stays true until the next call to Matchs.
                    this._isTimeout = true;
                    return;
                }
                this.Sleep(t);
            }
        }

        class Reg
        {
            internal event MatchCompleteHandler OnMatchComplete;
            private string _input;
            private Regex _regex;
            internal delegate void MatchCompleteHandler(MatchCollection mc);
            public string Input
            {
                get
                {
                    return this._input;
                }
                set
                {
                    this._input = value;
                }
            }
            public Regex Regex
            {
                get
                {
                    return this._regex;
                }
                set
                {
                    this._regex = value;
                }
            }
            public Reg(Regex regex, string input)
            {
                this._regex = regex;
                this._input = input;
            }
            internal void Matchs()
            {
                MatchCollection matchCollection = this._regex.Matches(this._input);
                // Reading Count forces the lazily evaluated MatchCollection to run the whole scan
                // on this thread, inside the timed window. An empty result raises no event and
                // leaves mc null.
                if (matchCollection != null && matchCollection.Count > 0)
                {
                    this.OnMatchComplete(matchCollection);
                }
            }
        }
    }
}
