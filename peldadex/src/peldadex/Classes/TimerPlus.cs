/*
 * Extends System.Timers.Timer so callers can read how many milliseconds are left before the next
 * tick. Start records a due time from Interval, and the Elapsed handler moves it forward by one
 * Interval when AutoReset repeats the timer.
 */
using System;
using System.Timers;

namespace peldadex.Classes
{
    public class TimerPlus : Timer
    {
        private DateTime dueTime;

        public TimerPlus()
        {
            Elapsed += new ElapsedEventHandler(ElapsedAction);
        }

        protected new void Dispose()
        {
            Elapsed -= new ElapsedEventHandler(ElapsedAction);
            base.Dispose();
        }

        public double TimeLeft
        {
            get
            {
                // This goes negative once the due time has passed, for example after a one-shot
                // timer has fired.
                return (dueTime - DateTime.Now).TotalMilliseconds;
            }
        }

        /// <summary>
        /// This hides Timer.Start rather than overriding it, so a call through a Timer-typed
        /// reference does not set dueTime.
        /// </summary>
        public new void Start()
        {
            dueTime = DateTime.Now.AddMilliseconds(Interval);
            base.Start();
        }

        public new void Stop()
        {
            base.Stop();
        }

        public void Reset()
        {
            Stop();
            Start();
        }

        private void ElapsedAction(object sender, ElapsedEventArgs e)
        {
            if (AutoReset)
            {
                dueTime = DateTime.Now.AddMilliseconds(Interval);
            }
        }
    }
}
