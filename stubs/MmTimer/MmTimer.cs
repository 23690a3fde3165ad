// Stand-in for Dongzr.MidiLite.MmTimer, the multimedia timer: a real timer on a pool thread
// that raises Tick every Interval milliseconds (Periodic) or once (OneShot).
using System;
using System.Threading;

namespace Dongzr.MidiLite
{
    public enum MmTimerMode
    {
        OneShot = 0,
        Periodic = 1
    }

    public class MmTimer : IDisposable
    {
        private Timer timer;
        public MmTimerMode Mode { get; set; } = MmTimerMode.Periodic;
        public int Interval { get; set; } = 10;
        public event EventHandler Tick;

        public void Start()
        {
            lock (this)
            {
                Stop();
                timer = new Timer(s => OnTick(), null, Interval, Mode == MmTimerMode.Periodic ? Interval : Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (timer != null) { timer.Dispose(); timer = null; }
            }
        }

        private void OnTick()
        {
            EventHandler handler = Tick;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Dispose() { Stop(); }
    }
}
