// Pending parts that h3 (VisionProcess) needs from types other helpers own. Minimal, with the
// signatures the owners use; to be folded into (or replaced by) the owners' parts at merge.
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    // h1
    public enum VisionCode { IPK }
    public enum VisionCategory { }
    public enum EDieSide { Left, Top, Right, Bottom }
    public static partial class SMPath
    {
        public static partial class Main { public static string LogPath; }
    }
    // h7
    public partial class TemplateInfo { public EMatcher OrientationMatcher; }
}
