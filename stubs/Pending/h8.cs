// Pending parts (helper h8): the members of other helpers' types (h1: SMIPK, SMMain, SMPath, VisionCode,
// FailCategories; h2: Euresys images, matcher, OCV, gauge; h3: VisionProcess; h7: TemplateInfo) that the
// library's dialogs use, declared only so they build here; to be folded into the owners' parts at merge.
using System.Collections.Generic;
using System.Drawing;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    public enum VisionCode { }
    public enum FailCategories { }

    public static partial class SMIPK
    {
        public static TemplateInfo[] Template;
        public static int TemplateNo;
        public static List<FailCategories> FCList;
        public static int StepsMotorizeLED;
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

    public static partial class RegistryFile
    {
        public static void WriteRegistryInt(string key, string name, int value) { }
    }

    public partial class VisionProcess { }

    public partial class TemplateInfo
    {
        public bool IsTemplateExist;
        public bool IsTemplateSelect;
        public EOCV MarkingInspect;
        public void LoadTemplateMatcher(string path) { }
        public void LoadLearnImage(string path, bool flag) { }
        public void LoadOrientationMatcherFinder(string path) { }
    }
}

namespace Euresys.Open_eVision_1_2
{
    public partial class EBaseROI
    {
        public int OrgX, OrgY, Width, Height;
        public EBaseROI Parent { get { return null; } }
        public void SetPlacement(int orgX, int orgY, int width, int height) { }
        public void Attach(EBaseROI parent) { }
        public void Save(string path) { }
        public void Draw(Graphics g, float zoomX = 1f, float zoomY = 1f) { }
    }
    public partial class EROIBW8 : EBaseROI { }
    public partial class EImageBW8 : EROIBW8 { }
    public partial class EMatcher
    {
        public void LearnPattern(EROIBW8 roi) { }
        public void Save(string path) { }
    }
    public partial class EOCV
    {
        public int NumTexts { get { return 0; } }
        public int GetNumTextChars(int text) { return 0; }
        public void GetTextCharParameters(EOCVChar ch, int text, int index) { }
        public void Learn(EROIBW8 roi) { }
        public void Save(string path) { }
    }
    public partial class EOCVChar
    {
        public float Correlation;
    }
    public partial class ERectangleGauge
    {
        public void SetCenterXY(float x, float y) { }
        public void SetSize(float sizeX, float sizeY) { }
        public void Save(string path) { }
    }
}
