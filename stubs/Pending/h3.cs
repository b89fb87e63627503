// Pending parts that h3 (VisionProcess) needs from types other helpers own. Minimal, with the
// signatures the owners use; to be folded into (or replaced by) the owners' parts at merge.
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    // h1
    public enum VisionCategory { }
    public enum EDieSide { Left, Top, Right, Bottom }
}
