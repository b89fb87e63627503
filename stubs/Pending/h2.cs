// Pending parts (helper h2): fields of other helpers' types whose types are the image/vision stand-in's,
// declared so that the build shows the errors of those types; to be folded in at merge.
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    public partial class VisionProcess
    {
        public EImageBW8 bwMain, bwMain2nd, bwCalibration, bwRotated, bwRotated2nd, bwAdhesive, bwBinary,
            bwContam_Thresholding, bwExtraMark, bwMain5S, bwMain5SBL, bwMain5STR;
        public EROIBW8 SearchROI, TrainROI, ZoomROI, CrosshairROI, CalibrationSearchROI, ROIOrientation;
        public EDragHandle SearchROIHandler, TrainROIHandler, ZoomROIHandler, CrossHairROIHandler,
            CalibrationSearchROIHandler, CalibrationCircleGaugeHandle1, CalibrationCircleGaugeHandle2;
        public ECircleGauge CalibrationCircleGauge1, CalibrationCircleGauge2;
        public EMatcher EmptyMatcher, PatternMatcher;
        public ERectangleGauge RectGauge, MarkRectGauge;
        public EOCV MarkingInspect;
        public EOCR OCRModel;
        public EPatternFinder EPatternFinder;
        public EWorldShape PitchWorldShape;
    }

    public static partial class SMIPK
    {
        public static TemplateInfo[] Template;
    }

    public partial class TemplateInfo
    {
        public EMatcher PatternMatcher;
        public ERectangleGauge RectGauge, MarkRectGauge;
        public EOCV MarkingInspect;
        public EPatternFinder EPatternFinder;
    }
}
