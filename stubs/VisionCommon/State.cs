// Stand-in for the VisionCommon library's shared state and settings (SMIPK, SMMain, SMPath):
// static values that the host and the module share, with real behaviour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;

namespace VisionCommon
{
    /// <summary>
    /// State of the in-pocket (IPK) vision module shared with the host: settings read from the
    /// registry and recipe, camera and light values, the current unit's result and the yield counters.
    /// </summary>
    public static partial class SMIPK
    {
        // Names of this vision module (set by the host).
        public static string VisionName, VisionFullName, VisionCodeName;

        // Vision whose light motor the IO board drives.
        public static VisionCode VisionUUT;

        // Camera: resolution, AOI, gain and shutter.
        public static int CameraResolutionWidth, CameraResolutionHeight, DefaultCameraResolutionWidth,
            DefaultCameraResolutionHeight, tempCameraResolutionWidth, tempCameraResolutionHeight,
            AOIWidth100, AOIHeight100, AOIWidth75, AOIHeight75, AOIWidth50, AOIHeight50, AOIWidth25,
            AOIHeight25, nEnableAOI, m_CameralinkOriginalResolutionX, m_CameralinkOriginalResolutionY,
            CameraGain, CameraGain2, CameraGain3, CameraGainVertGrindingUnit, CameraShutter, CameraShutter2,
            CameraShutter3, CameraShutterVertGrindingUnit, MinCameraGain, MaxCameraGain, MinCameraShutter,
            GainLowerLimit, GainUpperLimit, ShutterLowerLimit, ShutterUpperLimit, ChannelAdjustGain,
            ChannelAdjustOffset, nCurTrg;
        public static float ROIX, ROIY, ROIWidth, ROIHeight, AllVisionZoomScale, DisplayZoomScaleX,
            DisplayZoomScaleY;
        public static FOVMode m_FOVMode;
        public static SnapModeMarking m_SnapMode;
        public static string r_CameraID;

        // Lights.
        public static int IPKSPIntensity, IPKSPIntensity2, IPKSPIntensity3, IPKSPIntensityVertGrindingUnit,
            IPKDLIntensity, IPKDLIntensity2, IPKDLIntensity3, IPKDLIntensityVertGrindingUnit,
            CoaxialLowerLimit, CoaxialUpperLimit, RingLowerLimit, RingUpperLimit;

        // Lens and motorised light.
        public static int FocusHome, FocusLimit, FocusLocation, ZoomHome, ZoomLimit, ZoomLocation,
            IsMotorizedCardConnect, StepCount, StepsMotorizeLED, PreviousStepsMotorizeLED, PulseRatio,
            MitsMotorAxis;
        public static string MotorBSerialNum;

        // Templates and ROIs.
        public static int TemplateNo, TemplateCount, SearchROIOriX, SearchROIOriY, SearchROIWidth,
            SearchROIHeight, UnitLearnWidth, UnitLearnHeight, PocketPatternMatchCenterX,
            PocketPatternMatchCenterY, m_DifferentX, m_DifferentY, SelectedFunction;
        public static float PocketPatternMatchSizeX, PocketPatternMatchSizeY, PatternMatchingMinAngle,
            PatternMatchingMaxAngle, MarkAngle, SubROIMatchMarkingScore;

        // Inspection settings.
        public static float m_fPassScore, m_fEmptyScore, m_fPassAngle, m_fMaxDieSizeTolerance,
            m_fMinDieSizeTolerance, m_fChipTolerance, m_fMaxPinDiameter, m_fMinPinDiameter,
            m_fPinOrientationScore, fChipInROICompensation, fChipInROITopCompensation,
            fChipInROIBottomCompensation, fChipInROILeftCompensation, fChipInROIRightCompensation,
            fPurpleChipInROICompensation, fSettingMaxEdgeDepth, CornerChipROI, CrackROICompensation,
            YellowChipCompensation, AdvanceCrackFilterDiameter, ILDepthOffset, MarkShiftEdgeLimit,
            CalibrationDotPitch, m_inner_length_compensation, m_inner_length_compensation_B,
            m_inner_length_compensation_C, m_FiveLayerInnerLength_A, m_FiveLayerInnerLength_B,
            m_FiveLayerInnerLength_C, m_FiveLayerInnerLength_D, m_FiveLayerInnerLength_E,
            m_FiveLayerChipDepth_A, m_FiveLayerChipDepth_B, m_FiveLayerChipDepth_C, m_FiveLayerChipDepth_D,
            m_FiveLayerChipDepth_E;
        public static double CalibrationValueX, CalibrationValueY;
        public static int ChipInCompensate_Pixel, CrackKernel, CornerChipIntensityDifferent,
            BlackContamThresholdingCompensation, WhiteContamThresholdingCompensation;
        public static eEmptyMethod EmptyMethod;

        // Units shown beside the settings ("um", "μm", "%", ...); until a recipe sets them, the
        // units the setting page is designed with.
        public static string ChipDepthUnit = "um", ChipLengthUnit = "um", ChipAreaUnit = "μm²",
            ChipAccLengthUnit = "%", ChipAccDepthUnit = "μm",
            ChipInnerLengthUnit = "%", ChipInnerLengthUnit_B = "%", ChipInnerLengthUnit_C = "%",
            ChipDepthUnit_A = "μm", ChipDepthUnit_B = "μm", ChipDepthUnit_C = "μm",
            ChipLengthUnit_A = "μm", ChipLengthUnit_B = "μm", ChipLengthUnit_C = "μm",
            FiveLayerInnerLengthUnit_A = "%", FiveLayerInnerLengthUnit_B = "%", FiveLayerInnerLengthUnit_C = "%",
            FiveLayerInnerLengthUnit_D = "%", FiveLayerInnerLengthUnit_E = "%",
            FiveLayerChipCompensationUnit_A = "um", FiveLayerChipCompensationUnit_B = "um",
            FiveLayerChipCompensationUnit_C = "um", FiveLayerChipCompensationUnit_D = "um",
            FiveLayerChipCompensationUnit_E = "um",
            FiveLayerAccumChipLengthUnit_A = "um", FiveLayerAccumChipLengthUnit_B = "um",
            FiveLayerAccumChipLengthUnit_C = "um", FiveLayerAccumChipLengthUnit_D = "um",
            FiveLayerAccumChipLengthUnit_E = "um",
            UnitChipDepthUnit_A = "um", UnitChipDepthUnit_B = "um", UnitChipDepthUnit_C = "um",
            UnitChipDepthUnit_D = "um", UnitChipDepthUnit_E = "um";

        // Unit result and production state.
        public static VisionCategory CurrentDieResult, PreviousUnitResult;
        public static string ProductionImageFileName, m_strWaferCoordinateX,
            m_strWaferCoordinateY;
        public static int PocketNum, nSkipPassImage, nLocalSkipCounter, ExtraMarkPositionCounter,
            nChipDepthCount, nChipLengthCount;

        // Yield counters.
        public static int PassCounter, EmptyCounter, ScoreCounter, DieSizeCounter, SubROICounter,
            ChipInCounter, ChipOutCounter, ContamCounter, CrackCounter, BoundaryFailCounter, AdhesiveCounter,
            MarkingCounter, OrientationCounter, ExtraMarkCounter, NoMarkCounter, PurpleZoneChipCounter,
            TotalChipCounter, nHandlerFail, nHandlerChip, nHandlerMark;

        // Ring logs and their write positions.
        public static int Counter, DefectCounter, DSCounter, DieCosCounter;

        // Flags.
        public static bool bIsChipAnd, bIsChipOutAnd, bIsContamAnd, bIsDontcareEnable, bIsFailDownAccum,
            bIsFailLeftAccum, bIsFailRightAccum, bIsFailTopAccum, bIsLongerIPKProcess, bIsWhiteContamAnd,
            CapturedScreenShot, DontCare_BlackChip, DontCare_BlackChipOut, DontCare_BlackContam,
            DontCare_BlackCrack, DontCare_Marking, DontCare_WhiteChip, DontCare_WhiteChipOut,
            DontCare_WhiteContam, DontCare_WhiteCrack, FirstSnap_BlackChip, FirstSnap_BlackChipOut,
            FirstSnap_BlackContam, FirstSnap_BlackCrack, FirstSnap_Marking, FirstSnap_WhiteChip,
            FirstSnap_WhiteChipOut, FirstSnap_WhiteContam, FirstSnap_WhiteCrack, IsAddUpTotalContamArea,
            IsAutoSearchMotorizeLED, isByPassRotateImage, IsByPassTNR, IsCalibrationMode, IsCameraConnected,
            IsCameraMode, IsChangeZoom, IsCheckAccumChipInnerLength_A, IsCheckAccumChipInnerLength_B,
            IsCheckAccumChipInnerLength_C, IsCheckAdhesive, IsCheckAngle, IsCheckChipAccum, IsCheckChipArea,
            IsCheckChipDepthA, IsCheckChipDepthB, IsCheckChipDepthC, IsCheckChipDepthD, IsCheckChipDepthE,
            IsCheckChipInnerLength, IsCheckChipInnerLength_B, IsCheckChipInnerLength_C, IsCheckChipLength,
            IsCheckChipOutLength, IsCheckChipOutWidth, IsCheckChipWidth, IsCheckContam, IsCheckContamArea,
            IsCheckContamAreaPctg, IsCheckContamLength, IsCheckContamWidth, IsCheckCornerChip,
            IsCheckCornerChip1, IsCheckCrack, IsCheckCWArea, IsCheckCWAreaPctg, IsCheckCWLength,
            IsCheckCWWidth, IsCheckDieSize, IsCheckExtraMark, IsCheckExtraMarkMinArea,
            IsCheckExtraMarkMinLength, IsCheckExtraMarkMinWidth, IsCheckFiveLayerAccumChipLength_A,
            IsCheckFiveLayerAccumChipLength_B, IsCheckFiveLayerAccumChipLength_C,
            IsCheckFiveLayerAccumChipLength_D, IsCheckFiveLayerAccumChipLength_E, IsCheckMarkPresent,
            IsCheckMarkScore, IsCheckMarkTouchEdge, IsCheckNoMark, IsCheckOrientation,
            IsCheckOutermostDieEdge, IsCheckPinDiameter, IsCheckPinLocation, IsCheckPinOrientation,
            IsCheckPUHOffset, IsCheckRedZoneChip, IsCheckScore, IsCheckSubROI, IsCheckYellowZoneChip,
            IsConnectFocusMotor, IsConnectMotor, IsConnectZoomMotor, IsDrawZoomROI, IsDriverReady, IsDryRun,
            IsEasyMatch, IsEnableInnerLength, IsFiveLayerInnerLength, IsHomingDone, IsIncreaseChipDepthCount,
            IsIncreaseChipLengthCount, IsLearnSampling, IsLoopTemplate, IsManualFail, IsManualFailPrio,
            IsManualPass, IsMarkInspection, IsMatchPocket, IsMotorizeLED, IsOfflineMode,
            IsPatternFoundForEdge, isPreProcessMarking, IsReadyMotorizedLED, IsResetHandler, IsResetLive,
            isResolutionChange, IsRestartMotorDisconnect, IsSamplingMode, IsSaveRandom, IsSaveRandomNUn,
            IsSetCamFOV, IsSetLive, IsSettingMode, IsSetupMode, IsSOVOFF, IsStartHoming, IsStopAutorun,
            isSubROIMatchMarkingPass, IsTurnOn6Yield, IsUpdateAllVisionHandler, IsUpdateMarkControl,
            IsUpdateTemplate, IsUpdateUI, IsUseAdvanceCrackFilter, IsUseCameraLink, IsUseCameraLink65,
            IsUseChipROI, IsUsePocketForEdge, IsUseUnitEdge, IsUsingLineGauge, IsWhiteFont, m_bEntryMethod,
            m_bIOProduction, m_bProdRetry, m_IORetry, PinLocationBL, PinLocationBR, PinLocationTL,
            PinLocationTR, r_IsSavePassImage;

        // Folder of the images that Manual/Autorun step through; empty until the host sets it.
        public static string DirectoryPath = string.Empty;

        // Template slots (allocated by the host) and the slots selected for inspection.
        public static TemplateInfo[] Template;
        public static List<int> InspectionTemplate = new List<int>();
        public static List<FailCategories> FCList = new List<FailCategories>();
        public static string[] FailCategoriesExist;

        // Image counters read from the registry: one number (as text) per image folder.
        public static string[] r_ImageCounter, r_RetryImageCounter, r_ReinspectImageCounter;

        // Six-yield chip counters and the chip record of each counted unit.
        public static int[] SixYieldChipLengthCounter = new int[6];
        public static int[] SixYieldChipDepthCounter = new int[6];
        public static List<ChipInfo6Yield> ChipInfo6YieldList = new List<ChipInfo6Yield>();

        // Ring logs, each written at its counter and wrapped at its length.
        public static string[] DefectSummaryLog = new string[500];
        public static string[] DieSizeArray = new string[500];
        public static string[] DieCosArray = new string[500];
        public static string[] GrabArray = new string[500];
        public static string[] ProcessArray = new string[500];

        // Timers of the grab and process steps.
        public static HiPerfTimer hptGrab = new HiPerfTimer();
        public static HiPerfTimer hptProcess = new HiPerfTimer();
        public static HiPerfTimer hptRealGrab = new HiPerfTimer();
        public static HiPerfTimer hptCameraLinkGrab = new HiPerfTimer();
    }

    /// <summary>
    /// State of the host machine shared with every vision module: operator, recipe and lot, the
    /// machine's options, and the host's status and debug message sinks.
    /// </summary>
    public static partial class SMMain
    {
        // Licence check for the pattern finder; nothing sets it.
        public static bool IsLicenseContainEasyFind;

        public static string CustomerCode, UserName, r_Recipe, r_LotID, r_WaferID, r_ReelID, r_BinCode, strTapeCountB;
        public static int UserGroup, AllVisionPicBoxWidth, MIECameraCount, MotorizedHomingCounter, MotorSpeed,
            r_MaxImageCount, r_MaxFailImageCount, GreyLevel, PixelX, PixelY;
        public static float fDieWidth, fDieHeight;

        public static bool CanCalibrate, CanGrabLive, CanLearn, CanOfflineTest, EnableFinder, ExitThread, bIsSaveData,
            IsConnectSerial, IsCrosshairLimitOn, IsDragChipROI, IsDryRun, IsHandlerProduction, IsILDepthOffset,
            IsInspectChipWithChipROI, IsInspectChipWithUnitEdge, IsInspectPurpleZoneChip, IsIPKDLON, IsIPKSPON,
            IsIPKVisionON, IsLearn, IsMachineMi30R, IsNewImageNaming, IsProductionMode, IsReelToReelMode,
            IsSaveAllImage, IsSaveFailBMP, IsSaveFirstInImage, IsSaveInspectionLog, IsSaveMISC, IsSavePassBMP,
            IsSettingNotOn, IsShowAOI, IsShowCrosshair, IsShowILDepthOffset, IsShowSearchROI, IsStandaloneIPK,
            IsSwitchToIPK, IsTNRB_Rotate180, IsTrailerLeader, IsTrailerLeader2, isTurnOnExtraWinsock,
            IsUpdateInspectionParameter, IsUpdateVisionInfoYieldControl, IsUse6YieldChipInfo, isUseAdvanceCrack,
            IsUseDirectSave, IsUseInspectionSetting, IsUseNewIOThread, IsVerifyPinOrientationDuringLearning,
            IsWinsockSendDieInfo, IsWriteTimerLog, MitsubishiMotorizedLED, NewMotorizedBoard, r_IsSECSGEMON,
            SaveDefectLog, ThreeLayerInnerLength;

        // Timers of the module's IO thread and of the handler's SOV-ready gap.
        public static HiPerfTimer hptIPKThread = new HiPerfTimer();
        public static HiPerfTimer hptIPKSOVReadyGap = new HiPerfTimer();

        /// <summary>Shows a message on the host's status line (here: standard output).</summary>
        public static void SendStatusMsg(string msg)
        {
            Console.WriteLine(msg);
        }

        /// <summary>Writes a message to the host's debug log (here: standard error).</summary>
        public static void SendDebugMsg(string msg)
        {
            Console.Error.WriteLine(msg);
        }
    }

    /// <summary>
    /// Where the module's files lie. Everything is under the data folder named by the environment
    /// variable IPK_DATA (default: IPKData beside the program). A folder path ends with a
    /// separator when callers join a file name straight onto it; every folder is created when asked for.
    /// </summary>
    public static partial class SMPath
    {
        static readonly string s_DataFolder = Path.GetFullPath(Environment.GetEnvironmentVariable("IPK_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IPKData"));
        static readonly string Sep = Path.DirectorySeparatorChar.ToString();

        // Creates the folder (a path without trailing separator) and returns it.
        static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        // A file in a folder that is created if missing.
        static string FileIn(string folder, string name)
        {
            return Path.Combine(Folder(folder), name);
        }

        /// <summary>The data folder itself.</summary>
        internal static string DataFolder { get { return Folder(s_DataFolder); } }

        public static class Main
        {
            /// <summary>Folder of the recipes, one subfolder per recipe; ends with a separator.</summary>
            public static string RecipePath { get { return Folder(Path.Combine(s_DataFolder, "Recipe")) + Sep; } }

            /// <summary>Folder of the machine's calibration files; ends with a separator.</summary>
            public static string CalibrationPath { get { return Folder(Path.Combine(s_DataFolder, "Calibration")) + Sep; } }

            /// <summary>Folder of the library's logs; ends with a separator.</summary>
            internal static string LogPath { get { return Folder(Path.Combine(s_DataFolder, "Log")) + Sep; } }
        }

        public static class IPK
        {
            // This module's folder in the current recipe (SMMain.r_Recipe).
            static string Root { get { return Path.Combine(s_DataFolder, "Recipe", SMMain.r_Recipe ?? "", "InPocket2"); } }

            // The folder of production images.
            static string ImageRoot { get { return Path.Combine(s_DataFolder, "Image", "IPK"); } }

            /// <summary>Learnt unit template of each template slot.</summary>
            public static class Test
            {
                public static string MainFolder(int template) { return Folder(Path.Combine(Root, "Template" + template)); }
                public static string LearnMCH(int template) { return Path.Combine(MainFolder(template), "Learn.mch"); }
                public static string LearnFND(int template) { return Path.Combine(MainFolder(template), "Learn.fnd"); }
                public static string LearnBMP(int template) { return Path.Combine(MainFolder(template), "Learn.bmp"); }
                public static string RectGaugeEGC(int template) { return Path.Combine(MainFolder(template), "RectGauge.egc"); }
                public static string SubROIFolder(int template) { return Folder(Path.Combine(MainFolder(template), "SubROI")) + Sep; }
            }

            /// <summary>Learnt marking of each template slot, and the OCR model.</summary>
            public static class Marking
            {
                static string MarkingFolder(int template) { return Folder(Path.Combine(Root, "Marking", "Template" + template)); }
                public static string ModelOCV(int template) { return Path.Combine(MarkingFolder(template), "Marking.ocv"); }
                public static string RectGaugeEGC(int template) { return Path.Combine(MarkingFolder(template), "MarkRectGauge.egc"); }
                public static string OrientationMCH(int template) { return Path.Combine(MarkingFolder(template), "Orientation.mch"); }
                public static string LearnBMP(int template) { return Path.Combine(MarkingFolder(template), "Marking.bmp"); }
                public static string ModelOCR() { return FileIn(Path.Combine(Root, "Marking"), "Model.ocr"); }
            }

            /// <summary>Learnt empty pocket.</summary>
            public static class EmptyPocket
            {
                public static string EmptyMCH() { return FileIn(Path.Combine(Root, "EmptyPocket"), "Empty.mch"); }
                public static string EmptyBMP() { return FileIn(Path.Combine(Root, "EmptyPocket"), "Empty.bmp"); }
            }

            /// <summary>Learnt pocket pattern used to find the pocket edge.</summary>
            public static class PocketForEdge
            {
                public static string LearnMCH() { return FileIn(Path.Combine(Root, "PocketForEdge"), "Learn.mch"); }
                public static string PocketForEdge_RectGaugeEGC() { return FileIn(Path.Combine(Root, "PocketForEdge"), "RectGauge.egc"); }
            }

            /// <summary>
            /// Folders of the saved images: per result category the 1st and 2nd snap, plus the
            /// bypass, screenshot and template backup folders. Each ends with a separator.
            /// </summary>
            public static class Image
            {
                static string Snap(string category, string snap) { return Folder(Path.Combine(ImageRoot, category, snap)) + Sep; }

                public static string Pass1stFolder() { return Snap("Pass", "1st"); }
                public static string Pass2ndFolder() { return Snap("Pass", "2nd"); }
                public static string Bypass1stFolder() { return Snap("Bypass", "1st"); }
                public static string Bypass2ndFolder() { return Snap("Bypass", "2nd"); }
                public static string Empty1stFolder() { return Snap("Empty", "1st"); }
                public static string Empty2ndFolder() { return Snap("Empty", "2nd"); }
                public static string Score1stFolder() { return Snap("Score", "1st"); }
                public static string Score2ndFolder() { return Snap("Score", "2nd"); }
                public static string RedZoneChip1stFolder() { return Snap("RedZoneChip", "1st"); }
                public static string RedZoneChip2ndFolder() { return Snap("RedZoneChip", "2nd"); }
                public static string YellowZoneChip1stFolder() { return Snap("YellowZoneChip", "1st"); }
                public static string YellowZoneChip2ndFolder() { return Snap("YellowZoneChip", "2nd"); }
                public static string CornerChip1stFolder() { return Snap("CornerChip", "1st"); }
                public static string CornerChip2ndFolder() { return Snap("CornerChip", "2nd"); }
                public static string Contam1stFolder() { return Snap("Contam", "1st"); }
                public static string Contam2ndFolder() { return Snap("Contam", "2nd"); }
                public static string Crack1stFolder() { return Snap("Crack", "1st"); }
                public static string Crack2ndFolder() { return Snap("Crack", "2nd"); }
                public static string Adhesive1stFolder() { return Snap("Adhesive", "1st"); }
                public static string Adhesive2ndFolder() { return Snap("Adhesive", "2nd"); }
                public static string EdgeFail1stFolder() { return Snap("EdgeFail", "1st"); }
                public static string EdgeFail2ndFolder() { return Snap("EdgeFail", "2nd"); }
                public static string DieSize1stFolder() { return Snap("DieSize", "1st"); }
                public static string DieSize2ndFolder() { return Snap("DieSize", "2nd"); }
                public static string SubROI1stFolder() { return Snap("SubROI", "1st"); }
                public static string SubROI2ndFolder() { return Snap("SubROI", "2nd"); }
                public static string Marking1stFolder() { return Snap("Marking", "1st"); }
                public static string Marking2ndFolder() { return Snap("Marking", "2nd"); }
                public static string Orientation1stFolder() { return Snap("Orientation", "1st"); }
                public static string Orientation2ndFolder() { return Snap("Orientation", "2nd"); }
                public static string ExtraMark1stFolder() { return Snap("ExtraMark", "1st"); }
                public static string ExtraMark2ndFolder() { return Snap("ExtraMark", "2nd"); }
                public static string NoMark1stFolder() { return Snap("NoMark", "1st"); }
                public static string NoMark2ndFolder() { return Snap("NoMark", "2nd"); }
                public static string MISC_ScreenShotFolder() { return Folder(Path.Combine(ImageRoot, "MISC", "ScreenShot")) + Sep; }
                public static string TemplateImage() { return Folder(Path.Combine(ImageRoot, "TemplateImage")) + Sep; }
                public static string RelearnTemplateImage() { return Folder(Path.Combine(ImageRoot, "RelearnTemplateImage")) + Sep; }
            }
        }
    }

    /// <summary>The camera resolution file of this module.</summary>
    public static class CameraResolution
    {
        /// <summary>Writes SMIPK's current camera resolution to CameraResolution.xml in the data folder.</summary>
        public static void WriteResolutionXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("CameraResolution");
            root.SetAttribute("Width", SMIPK.CameraResolutionWidth.ToString());
            root.SetAttribute("Height", SMIPK.CameraResolutionHeight.ToString());
            doc.AppendChild(root);
            doc.Save(Path.Combine(SMPath.DataFolder, "CameraResolution.xml"));
        }
    }
}
