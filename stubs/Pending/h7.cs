// Pending parts that h7's stubs need from types other helpers own (h1: SMIPK, SMMain, SMPath,
// VisionCode; h2: Euresys types; h3: VisionProcess). To be folded into the owners' parts at merge.
using System.Drawing;

namespace VisionCommon
{
    public static partial class SMIPK
    {
        public static int StepsMotorizeLED;
        public static int tempCameraResolutionWidth;
        public static int tempCameraResolutionHeight;
    }

    public static partial class SMMain
    {
        public static string r_Recipe = "";
        public static bool IsWriteTimerLog;
    }

    public static partial class SMPath
    {
        public static partial class Main
        {
            public static string RecipePath = "";
            // The folder of the logs under the data folder, ending with a separator (beside the
            // recipe folder here; SMPath's owner may name the data folder directly).
            public static string LogPath { get { return RecipePath + "..\\Log\\"; } }
        }
    }

    public enum VisionCode { IPK, IPKX, CHIPPING, InPocket }

}

