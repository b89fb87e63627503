// Pending parts (helper h8): the members of other helpers' types (h1: SMIPK, SMMain, SMPath, VisionCode,
// FailCategories; h2: Euresys images, matcher, OCV, gauge; h3: VisionProcess; h7: TemplateInfo) that the
// library's dialogs use, declared only so they build here; to be folded into the owners' parts at merge.
using System.Collections.Generic;

namespace VisionCommon
{
    public enum FailCategories { }

    public static partial class SMIPK
    {
        public static int TemplateNo;
        public static List<FailCategories> FCList;
        public static int PreviousStepsMotorizeLED;
        public static int StepCount;
        public static bool IsCheckOutermostDieEdge;
    }

    public static partial class SMMain
    {
        public static bool IsLearn;
    }

    public static partial class SMPath
    {
        public static partial class IPK
        {
            public static partial class Test
            {
                public static string LearnMCH(int templateNo) { return null; }
                public static string LearnBMP(int templateNo) { return null; }
                public static string RectGaugeEGC(int templateNo) { return null; }
            }
            public static partial class EmptyPocket
            {
                public static string EmptyMCH() { return null; }
                public static string EmptyBMP() { return null; }
            }
            public static partial class Marking
            {
                public static string LearnBMP(int templateNo) { return null; }
                public static string ModelOCV(int templateNo) { return null; }
                public static string RectGaugeEGC(int templateNo) { return null; }
                public static string OrientationMCH(int templateNo) { return null; }
            }
            public static partial class PocketForEdge
            {
                public static string LearnMCH() { return null; }
                public static string PocketForEdge_RectGaugeEGC() { return null; }
            }
        }
    }
}
