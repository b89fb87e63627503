// Stand-in for the VisionCommon library's shared state and settings (SMIPK, SMMain, SMPath):
// static values that the host and the module share, with real behaviour.
namespace VisionCommon
{
    public static partial class SMIPK { }
    public static partial class SMMain { }
    public static partial class SMPath { }
}
