// Pending parts that h3 (VisionProcess) needs from types other helpers own. Minimal, with the
// signatures the owners use; to be folded into (or replaced by) the owners' parts at merge.
using System;
using System.Drawing;
using Euresys.Open_eVision_1_2;

namespace Euresys.Open_eVision_1_2
{
    // h2
    public partial struct EBW8 { public byte Value; }
    public enum EDragHandle { NoHandle = 0 }
    public partial class EBaseROI
    {
        public int OrgX { get { return 0; } }
        public int OrgY { get { return 0; } }
        public int Width { get { return 0; } }
        public int Height { get { return 0; } }
        public void SetPlacement(int orgX, int orgY, int width, int height) { }
        public virtual void SetSize(int width, int height) { }
        public void Attach(EBaseROI parent) { }
        public EBW8 GetPixel(int x, int y) { return new EBW8(); }
        public void Save(string path) { }
        public void Draw(Graphics g, float zoomX = 1f, float zoomY = 1f) { }
        public void DrawFrame(Graphics g, Pen pen, float zoomX = 1f, float zoomY = 1f, bool handles = false) { }
    }
    public partial class EROIBW8 : EBaseROI { }
    public partial class EImageBW8 : EROIBW8
    {
        public EImageBW8() { }
        public EImageBW8(int width, int height) { }
    }
    public partial class EFoundPattern { public float Score, CenterX, CenterY, Angle, Width, Height; }
    public partial class EMatcher
    {
        public float MinScore;
        public int MaxPositions;
        public float MinAngle, MaxAngle;
        public bool PatternLearnt { get { return false; } }
        public int NumPositions { get { return 0; } }
        public EFoundPattern GetPosition(int index) { return null; }
        public void Load(string path) { }
        public void Match(EROIBW8 roi) { }
    }
    public partial class ECircleGauge
    {
        public void Measure(EROIBW8 image) { }
        public void Draw(Graphics g, Pen pen, float zoomX = 1f, float zoomY = 1f) { }
    }
    public partial class ERectangleGauge { public void Load(string path) { } }
    public partial class EOCVChar { public float Correlation; }
    public partial class EOCVText { public float Correlation; }
    public partial class EOCV
    {
        public int NumTexts { get { return 0; } }
        public int GetNumTextChars(int text) { return 0; }
        public void GetTextCharParameters(EOCVChar ch, int text, int index) { }
        public void GetTextParameters(EOCVText tx, int text) { }
        public void Inspect(EROIBW8 image) { }
    }
    public partial class EPatternFinder { }
    public partial class EOCR { }
    public partial class EWorldShape { }
    public static partial class EasyImage { public static void Threshold(EROIBW8 src, EROIBW8 dst, int threshold) { } }
}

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
