// Stand-in for the VisionCommon library's enums and constant classes (result categories, snap modes,
// light channels, vision codes, die sides, fail categories and the small index/flag sets). The module's
// files come from several versions of one code base and name some members several ways; names that mean
// the same thing share one value, so that what one file sets another reads.
namespace VisionCommon
{
    /// <summary>
    /// Result category of one unit. INITIAL (0) is the value before any unit is graded. Each group
    /// below is one category under the names the graders (ProcessResult, ProcessResultFlexible, the
    /// bypass and trailer-leader paths) and the readers (SaveProductionImage, DisplayResult, the yield
    /// counters, SaveDefectLog) use for it.
    /// </summary>
    public enum VisionCategory
    {
        INITIAL = 0,

        // Pass.
        PASS = 1, Pass = PASS, OK = PASS, Bond = PASS,

        // Unit rejected on the package: score or angle out of limit, or no more specific category
        // (the result panel shows it as "Fail" and marks the score).
        FAIL = 2, NG = FAIL, Reject = FAIL, SmallLED = FAIL,
        Score = FAIL, SoftFail = FAIL, UNIT_DIE = FAIL, FAIL_SCORE = FAIL, Package = FAIL,

        // Empty pocket.
        EMPTY = 3, Empty = EMPTY, EMPTY_UNIT = EMPTY, FAIL_EMPTY = EMPTY, Pocket = EMPTY,

        // Red-zone chip (chip in).
        CHIP_IN = 5, ChipIn = CHIP_IN, CHIP = CHIP_IN, REDZONE_CHIPOUT = CHIP_IN, FAIL_RED_ZONE_CHIP = CHIP_IN, Size = CHIP_IN,

        // Yellow-zone chip (chip out).
        ChipOut = 6, YELLOWZONE_CHIPOUT = ChipOut, FAIL_YELLOW_ZONE_CHIP = ChipOut,

        // Corner chip.
        CORNER_CHIP = 7, CornerChip = CORNER_CHIP, CORNER_CHIPOUT = CORNER_CHIP, FAIL_CORNER_CHIP = CORNER_CHIP, CornerChipping = CORNER_CHIP,

        // Contamination.
        CONTAMINATION = 8, Contaminant = CONTAMINATION, Contam = CONTAMINATION, Contamination = CONTAMINATION, FAIL_CONTAMINATION = CONTAMINATION,

        // Crack (the image saver files FAIL_CHIP_OUT under the crack folder; the defect log writes
        // InnerLength as "Crack").
        CRACK = 9, Crack = CRACK, FAIL_CHIP_OUT = CRACK, InnerLength = CRACK,

        // Adhesive / white contamination.
        ADHESIVE = 10, Adhesive = ADHESIVE, WhiteContaminant = ADHESIVE, COMPONENT_SIZE_WIDTH_ERROR = ADHESIVE, FAIL_EPOXY_INSP = ADHESIVE,

        // Die size.
        DIE_SIZE = 11, Die_Size = DIE_SIZE, DieSize = DIE_SIZE, COMPONENT_SIZE_LENGTH_ERROR = DIE_SIZE, FAIL_DIE_SIZE = DIE_SIZE,

        // Sub-ROI.
        SUB_ROI = 12, SubROI = SUB_ROI, SubROIFail = SUB_ROI, SUB_UNIT_ROI = SUB_ROI, FAIL_SUB_ROI = SUB_ROI,

        // Unit edge (line gauge) failure.
        CORNER_FAIL = 13, EdgeFail = CORNER_FAIL, BoundaryFail = CORNER_FAIL, FAIL_EDGE_INSP = CORNER_FAIL,

        // Marking text or characters not matching.
        MARK_CHAR_MISMATCH = 14, Mark = MARK_CHAR_MISMATCH, Mark_Detect = MARK_CHAR_MISMATCH, TEXT_FIND_ERROR = MARK_CHAR_MISMATCH, FAIL_MARKING_CENTRE = MARK_CHAR_MISMATCH,

        // Mark orientation.
        ORIENTATION = 15, Dowel = ORIENTATION, Mark_Orientation = ORIENTATION, FAIL_ORIENTATION_CHECK = ORIENTATION,

        // Extra mark.
        MARK_EXTRA = 16, ExtraMark = MARK_EXTRA, EXTRA_MARK = MARK_EXTRA, FAIL_EXTRA_MARK = MARK_EXTRA,

        // No mark.
        MARK_NOT_FOUND = 17, NoMark = MARK_NOT_FOUND, NO_MARK_FOUND = MARK_NOT_FOUND, FAIL_NO_MARK = MARK_NOT_FOUND,

        // Categories that only a reader names.
        MARK_ORIENTATION = 18,
        FOREIGN_MAT = 19,
        HalfSideChipIn = 20,
        HalfSideContamin = 21,
        Dirty = 22,
        ChipGap = 23,
        ChipDiffer = 24,
    }

    /// <summary>
    /// Snap mode, cast to and from the snap-mode combo index: 0 one snap, 1 a second snap for the
    /// marking ("Dual Snap Marking", or "Dual Snap" with inspection settings), 2 a second snap for
    /// the unit crack ("Dual Snap Crack").
    /// </summary>
    public enum SnapModeMarking
    {
        None = 0, Single_Snap = None, Single = None, SingleSnap = None, Disable = None, ModeIPK = None,
        Normal = None, NormalBump = None, SlicingLine = None, eFirstSide = None, SnapSet1 = None,
        Topside = None, Gain_0_0_Stage1 = None, CentreSnap = None, OptimumFocusSnap = None, SDK = None,
        SemiAuto = None,

        Dual_Snap_Marking = 1, Marking = Dual_Snap_Marking, MarkingAndCrack70 = Dual_Snap_Marking,
        ModeMarkingAligment = Dual_Snap_Marking, Topside_Marking = Dual_Snap_Marking,
        NormalGrinding = Dual_Snap_Marking, DistanceBetweenAlignment = Dual_Snap_Marking,
        dia2SideOpticalSnap = Dual_Snap_Marking, MarkingSDK = Dual_Snap_Marking, SnapSet2 = Dual_Snap_Marking,
        Front = Dual_Snap_Marking,

        Dual_Snap_Unit_Crack = 2, UnitCrack = Dual_Snap_Unit_Crack, CrackOnly = Dual_Snap_Unit_Crack,
        Topside_Crack = Dual_Snap_Unit_Crack, WaferFlatGrinding = Dual_Snap_Unit_Crack,
    }

    /// <summary>The module's two light channels: spot (coaxial) light and dome light.</summary>
    public enum LightSourceCode
    {
        IPKSP = 0, SP = IPKSP, INTERNAL = IPKSP, CODE_RFT = IPKSP, IntSP = IPKSP, IPK_SpotLight = IPKSP, m_IPKSpecular = IPKSP,
        IPKDL = 1, DL = IPKDL, COAXIAL = IPKDL, CODE_RFA = IPKDL, IntDL = IPKDL, IPK_DomeLight = IPKDL, m_IPKDarkLight = IPKDL,
    }

    /// <summary>Which vision (or vision setting set) a file, form or log entry belongs to.</summary>
    public enum VisionCode
    {
        IPK,
        IPKX,
        IPK_Retest,
        InPocket,
        PinOrientation,
        SubROIIPK,
        Re_SubROIIPK,
        CHIPPING,
    }

    /// <summary>Side of the die; the two spellings name the same four sides.</summary>
    public enum EDieSide
    {
        Top = 0, eDieUp = Top,
        Bottom = 1, eDieDown = Bottom,
        Left = 2, eDieLeft = Left,
        Right = 3, eDieRight = Right,
    }

    /// <summary>Fail categories in the order a recipe lists them (FCList), and the numbered slots.</summary>
    public enum FailCategories
    {
        Adhesive,
        AngleDegree,
        RedZone,
        YellowZone,
        Contamination,
        CornerChip,
        Crack,
        DieSize,
        Marking,
        Score,
        SubROI,
        ONE,
        TWO,
        THREE,
        FOUR,
        FIVE,
        SIX,
        SEVEN,
        EIGHT,
        NINE,
        ELEVEN,
        TWELVE,
    }

    /// <summary>
    /// Field-of-view mode, cast from the FOV combo index: F100..F25 for the square AOI of an SDK
    /// camera, mm_* for the Camera Link window.
    /// </summary>
    public enum FOVMode
    {
        F100 = 0, F75 = 1, F50 = 2, F25 = 3,

        mm_1_15_20x = 0, mm_1_15_15x = 1, mm_1_15_10x = 2, mm_1_15_7A5x = 3, mm_1_33_10x = 4,
        mm_1_33_7A5x = 5, mm_1_33_6x = 6, mm_1_33_5x = 7, mm_1_33_4A_2x = 8, mm_1_33_4x = 9,
    }

    /// <summary>How an empty pocket is detected.</summary>
    public enum eEmptyMethod
    {
        Matcher,
        Matcher_Score,
        Blob,
        Compare,
        Def,
    }

    /// <summary>Direction in which the motorised light searches.</summary>
    public enum EMotorRunMode
    {
        Forward,
        Reverse,
        FixedPosRange,
    }

    /// <summary>Chip colour, as the index of the chip-colour combo.</summary>
    public enum CLR_TYPE
    {
        BLACK = 0,
        WHITE = 1,
    }

    /// <summary>User groups; Administrator is group 1.</summary>
    public enum UserGroup
    {
        Administrator = 1,
    }

    /// <summary>User-group numbers compared with SMMain.UserGroup (an int).</summary>
    public static class UserGroupMode
    {
        public const int ENG = 1;
    }

    // The marking diagnostics (VisionProcess.MarkingDiagnostics) hold the OCV diagnostic bits that the
    // result panel shows: 0x01 character not found, 0x02 text not found, 0x04/0x08 character over- /
    // under-printed, 0x10 character mismatch, 0x20/0x40 text over- / under-printed, 0x80 text mismatch.
    // The three flag sets below are the three versions' names for those bits.

    /// <summary>Marking error bits.</summary>
    public enum ERROR_FLAGS
    {
        ERR_CHARACTER_COUNT = 0x01,
        ERR_ALIGNMENT_SCORE = 0x02,
        ERR_MIN_CHAR = 0x10,
        ERR_STRING_SCORE = 0x80,
    }

    /// <summary>Marking defect bits.</summary>
    public enum MarkDefect
    {
        OcvMarkCharsMissing = 0x01,
        OcvMarkMoved = 0x02,
        OcvMarkDirtyScan = 0x20,
        OcvMarkChanged = 0x80,
    }

    /// <summary>Marking diagnostic bits; NoMark is the text-not-found bit alone.</summary>
    public enum MarkingDiag
    {
        SkeletonFail = 0x01,
        NoMark = 0x02,
        OrientationFail = 0x04,
        MinorNOK = 0x10,
        NOK = 0x80,
    }

    /// <summary>Index into a character's tolerance row (MarkingCharDefaultTolerance[text, char, i]).</summary>
    public enum MarkingIndex
    {
        CorrelationAcceptanceThreshold = 6,
    }

    /// <summary>Index into a character's tolerance row (MarkingCharDefaultTolerance[text, char, i]).</summary>
    public enum OCVToleranceIndex
    {
        ottRecogThreshold = 6,
    }

    /// <summary>Template slots with a fixed use: slot 4 holds the barcode template (no marking).</summary>
    public enum EnumVariantTemplateNo
    {
        Barcode = 4,
    }
}
