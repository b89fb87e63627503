// Stand-in for the Common library's high-resolution timer, over System.Diagnostics.Stopwatch.
using System.Diagnostics;

namespace Common
{
    public partial class HiPerfTimer
    {
        private readonly Stopwatch watch = new Stopwatch();

        public void Start() { watch.Restart(); }

        public void Stop() { watch.Stop(); }

        // Milliseconds between the last Start and Stop (or now, while running).
        public double Duration_ms { get { return watch.Elapsed.TotalMilliseconds; } }
    }
}
