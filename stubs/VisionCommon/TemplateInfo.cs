// Stand-in for the VisionCommon library's template record (SMIPK.Template[i]): the values one learned
// template holds (thresholds and limits of the inspection, learned pattern and mark files), loaded
// from the files the learn forms write.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    public partial class TemplateInfo
    {
        // Template recipe
        public bool IsTemplateExist;
        public bool IsTemplateSelect;
        public int LearnPatternWidth;
        public int LearnPatternHeight;

        // Inner average recipe
        public float InnerAverage;
        public float InnerX;
        public float InnerY;

        // Inspection parameters (the Setting page)
        public int PixelSensitivity;
        public int ChipInThreshold;
        public int WhiteChipInThreshold;
        public int ChipOutThreshold;
        public int CornerChipThreshold;
        public int CrackThreshold;
        public int ContamThreshold;
        public int CWThresholdValue;
        public int MarkingThreshold;
        public int ExtraMarkThreshold;
        public float ExtraMarkTolerance;
        public float ExtraMarkMinArea;
        public float ExtraMarkMinLength;
        public float ExtraMarkMinWidth;
        public bool IsBlackChip;
        public bool IsBlackChipOut;
        public bool IsBlackCrack;
        public bool IsBlackWhiteChip;
        public bool IsBlackWhiteCrack;
        public float CrackValue;
        public float ContamValue;
        public float ContamPctgValue;
        public float ContamLengthValue;
        public float ContamWidthValue;
        public float MinimumContamArea;
        public float CWAreaValue;
        public float CWAreaPctgValue;
        public float CWLengthValue;
        public float CWWidthValue;
        public float AdhesiveValue;
        public float MinChipAreaValue;
        public float MinChipLengthValue;
        public float MinChipLengthValue_A;
        public float MinChipLengthValue_B;
        public float MinChipLengthValue_C;
        public float MinChipWidthValue;
        public float MinChipWidthValue_A;
        public float MinChipWidthValue_B;
        public float MinChipWidthValue_C;
        public float MinChipOutLengthValue;
        public float MinChipOutWidthValue;
        public float MinChipAccumValue;
        public float MinChipAccumDepthValue;
        public float MinChipAccumCompValue;
        public float FiveLayerChipCompensation_A;
        public float FiveLayerChipCompensation_B;
        public float FiveLayerChipCompensation_C;
        public float FiveLayerChipCompensation_D;
        public float FiveLayerChipCompensation_E;
        public float FiveLayerAccumChipLength_A;
        public float FiveLayerAccumChipLength_B;
        public float FiveLayerAccumChipLength_C;
        public float FiveLayerAccumChipLength_D;
        public float FiveLayerAccumChipLength_E;
        public float ChipInLength1, ChipInLength2, ChipInLength3, ChipInLength4, ChipInLength5, ChipInLength6;
        public float ChipInDepth1, ChipInDepth2, ChipInDepth3, ChipInDepth4, ChipInDepth5,
                     ChipInDepth6, ChipInDepth7, ChipInDepth8, ChipInDepth9, ChipInDepth10;
        public bool IsCheckChipInLength1, IsCheckChipInLength2, IsCheckChipInLength3,
                    IsCheckChipInLength4, IsCheckChipInLength5, IsCheckChipInLength6;
        public bool IsCheckChipInDepth1, IsCheckChipInDepth2, IsCheckChipInDepth3, IsCheckChipInDepth4,
                    IsCheckChipInDepth5, IsCheckChipInDepth6, IsCheckChipInDepth7, IsCheckChipInDepth8,
                    IsCheckChipInDepth9, IsCheckChipInDepth10;

        // Mark recipe: acceptance tolerances per text [text, index] and per character
        // [text, character, index]; all zero until a mark recipe is read.
        public float[,] MarkingTextDefaultTolerance = new float[MaxTexts, ToleranceCount];
        public float[,,] MarkingCharDefaultTolerance = new float[MaxTexts, MaxChars, ToleranceCount];
        public const int MaxTexts = 4, MaxChars = 32, ToleranceCount = 10;

        // Learned files
        public EMatcher PatternMatcher = new EMatcher();
        public EPatternFinder EPatternFinder;
        public SubROIs subROIs = new SubROIs();
        public ERectangleGauge RectGauge = new ERectangleGauge();
        public ERectangleGauge MarkRectGauge = new ERectangleGauge();
        public EOCV MarkingInspect = new EOCV();
        public EMatcher OrientationMatcher = new EMatcher();
        public Image LearnImage;

        public void LoadTemplateMatcher(string path)
        {
            PatternMatcher = new EMatcher();
            PatternMatcher.Load(path);
        }

        public void LoadPatternFinder(string path)
        {
            EPatternFinder = new EPatternFinder();
            EPatternFinder.Load(path);
        }

        public void LoadSubROI(EImageBW8 parent, string folder)
        {
            subROIs = new SubROIs();
            subROIs.Load(parent, folder);
        }

        public void LoadRectGauge(string path)
        {
            RectGauge = new ERectangleGauge();
            RectGauge.Load(path);
        }

        public void LoadMarkRectGauge(string path)
        {
            MarkRectGauge = new ERectangleGauge();
            MarkRectGauge.Load(path);
        }

        public void LoadMarking(string path)
        {
            MarkingInspect = new EOCV();
            MarkingInspect.Load(path);
        }

        public void LoadOrientationMatcherFinder(string path)
        {
            OrientationMatcher = new EMatcher();
            OrientationMatcher.Load(path);
        }

        // The picture of the learned template that the form shows; read into memory so the file
        // stays free for the next learn. The previous picture is left to the picture box that may
        // still show it.
        public void LoadLearnImage(string path, bool flag)
        {
            using (Bitmap fileImage = new Bitmap(path))
            {
                LearnImage = new Bitmap(fileImage);
            }
        }
    }

    // The sub-ROIs of one template: rectangles on the main image, each with its minimum score,
    // kept in SubROI.xml in the template's sub-ROI folder.
    public partial class SubROIs
    {
        public List<EROIBW8> ROIs = new List<EROIBW8>();
        public List<float> Scores = new List<float>();

        public float[] ReturnScore()
        {
            return Scores.ToArray();
        }

        public void Load(EImageBW8 parent, string folder)
        {
            string file = Path.Combine(RecipeFile.LocalPath(folder), "SubROI.xml");
            if (!File.Exists(file))
            {
                return;
            }
            foreach (XElement e in XDocument.Load(file).Root.Elements("SubROI"))
            {
                EROIBW8 roi = new EROIBW8();
                roi.Attach(parent);
                roi.SetPlacement((int)e.Attribute("X"), (int)e.Attribute("Y"), (int)e.Attribute("Width"), (int)e.Attribute("Height"));
                ROIs.Add(roi);
                Scores.Add((float)e.Attribute("Score"));
            }
        }
    }
}
