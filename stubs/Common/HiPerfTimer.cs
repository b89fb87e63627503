// Stand-in for the Common library's high-resolution timer, over System.Diagnostics.Stopwatch.
namespace Common
{
    public partial class HiPerfTimer { }
}
