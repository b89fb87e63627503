/*
 * Holds the state of an inspection form that is both a Windows Forms Form and an IVisionModule:
 * inspection thresholds, tolerances and compensations, camera exposure and lens positions, worker
 * thread references, child dialog references, and the controls the form lays out. Only the
 * constant has an initializer, so every other field starts at its type's default (false, 0, 0f, a
 * zeroed struct, or null for references) until something assigns it. The class is declared
 * partial, so all declarations of IPKForm compile into one type and share these fields. Most
 * fields are private; the public ones are IsLoopEntryMethod, the six IsShow display flags, the two
 * IsRefresh flags, isUsingMitsMotorUI and eight result CheckBoxes, and any code holding a
 * reference to the form can change them.
 */
using Euresys.Open_eVision_1_2;
using SRMControl;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.Learn;
using VisionCommon.Marking;
using VisionCommon.SubROI;

namespace IPK
{
	public partial class IPKForm : Form, IVisionModule
	{
		/// <summary>
		/// Compile-time constant 16, private to IPKForm; as a const it cannot change at run time,
		/// and its literal value is substituted wherever it is used.
		/// </summary>
		private const int ImageSaveTotalIndex = 16;

		/// <summary>
		/// Starts null, so anything that logs through it has to run after it has been assigned, or
		/// the call throws NullReferenceException.
		/// </summary>
		private InspectionLog m_InspectionLog;

		/// <summary>
		/// Public, mutable and not wrapped in a property, so a write from another class takes
		/// effect at once and the form gets no notification of it.
		/// </summary>
		public bool IsLoopEntryMethod;

		/// <summary>
		/// Null until a Thread is created and stored here; a Thread that has finished cannot be
		/// started again (Start throws ThreadStateException), so each run needs a new Thread
		/// object.
		/// </summary>
		private Thread BurnTestThread;

		private bool m_b2StepMotorizedFocus;

		private bool m_b2StepMotorizedZoom;

		/// <summary>
		/// Six chip-in length floats numbered 1 to 6, matching the six tbChipLength text boxes
		/// declared later; each starts at 0f.
		/// </summary>
		private float m_fChipInLength1;

		private float m_fChipInLength2;

		private float m_fChipInLength3;

		private float m_fChipInLength4;

		private float m_fChipInLength5;

		private float m_fChipInLength6;

		/// <summary>
		/// Ten chip-in width floats numbered 1 to 10, matching the ten tbChipWidth text boxes, so
		/// the width series is longer than the length series.
		/// </summary>
		private float m_fChipInWidth1;

		private float m_fChipInWidth2;

		private float m_fChipInWidth3;

		private float m_fChipInWidth4;

		private float m_fChipInWidth5;

		private float m_fChipInWidth6;

		private float m_fChipInWidth7;

		private float m_fChipInWidth8;

		private float m_fChipInWidth9;

		private float m_fChipInWidth10;

		/// <summary>
		/// Open eVision 8-bit grayscale image object; null until an image is created and assigned.
		/// </summary>
		private EImageBW8 m_bwGrabLinkImage;

		private FailCategoryPriorities m_FCPForm;

		private bool m_bIsFCUpdate;

		private Navitar.Controller m_NavitarSDKController;

		/// <summary>
		/// Declared float despite the m_n prefix, so fractional values are kept; the same holds for
		/// the next field, the m_nSettingExtraMark area, width and length fields, and
		/// m_nMarkShiftEdgeLimit.
		/// </summary>
		private float m_nCornerChip45Length;

		private float m_nCornerChip45Depth;

		private float m_tempEdgeDepthRuler;

		private bool IsShowCornerChip;

		private float m_fSettingMaxEdgeDepth;

		private int m_nSettingCornerChipThreshold;

		private bool IsShowMaxEdgeDepth;

		private float m_ILDepthOffset;

		private bool isShowFiveInnerLength;

		private int OrgX;

		private int OrgY;

		private int EndX;

		private int EndY;

		private bool m_IsNoMark;

		/// <summary>
		/// Public display flags for marking, chipping, crack, contam and the first and second
		/// snaps; unlike IsShowDefect further down, code outside the class can set them.
		/// </summary>
		public bool IsShowMarking;

		public bool IsShowChipping;

		public bool IsShowCrack;

		public bool IsShowContam;

		public bool IsShow1stSnap;

		public bool IsShow2ndSnap;

		private bool IsShowDefect;

		/// <summary>
		/// Eight Plus/Minus flag pairs follow, for shutter, gain, CL, DL, zoom, focus, CB gain and
		/// CB offset; each flag is its own bool, so nothing in the types stops both halves of a
		/// pair from being true together.
		/// </summary>
		private bool IsPlusShutter;

		private bool IsMinusShutter;

		private bool IsPlusGain;

		private bool IsMinusGain;

		private bool IsPlusCL;

		private bool IsMinusCL;

		private bool IsPlusDL;

		private bool IsMinusDL;

		private bool IsPlusZoom;

		private bool IsMinusZoom;

		private bool IsPlusFocus;

		private bool IsMinusFocus;

		private bool IsPlusCBGain;

		private bool IsMinusCBGain;

		private bool IsPlusCBOffset;

		private bool IsMinusCBOffset;

		private float PitchX;

		private float PitchY;

		private float VerAngle;

		/// <summary>
		/// Two-dimensional rectangular PointF array, null until allocated; its row and column
		/// counts are fixed when it is allocated, are read back with GetLength(0) and GetLength(1),
		/// and any index outside them throws IndexOutOfRangeException.
		/// </summary>
		private PointF[,] m_BuildedPoints;

		private float HorAngle;

		private bool m_IsShowCalPitchGrid;

		/// <summary>
		/// Channel gain and offset are ints, the same type as TrackBar.Value on CAGainTrackbar and
		/// CAOffsetTrackbar.
		/// </summary>
		private int m_nChannelGain;

		private int m_nChannelOffset;

		private int X;

		private int Y;

		private int width;

		private int height;

		private int OriX;

		private int OriY;

		/// <summary>
		/// Point is a struct, so this field is never null and starts at (0, 0), which looks the
		/// same as a real click on the top-left pixel.
		/// </summary>
		private Point m_ClickPoint;

		private Size m_TempPBSize;

		private int nTempOrgX;

		private int nTempOrgY;

		private int nTempWidth;

		private int nTempHeight;

		/// <summary>
		/// Float ratios that start at 0f; in float arithmetic, dividing by a ratio still at 0f
		/// gives Infinity or NaN instead of throwing, and multiplying by it gives 0. For example,
		/// 250 / 0f is +Infinity and 250 * 0f is 0.
		/// </summary>
		private float WidthRatio;

		private float HeightRatio;

		private int m_nSettingCrackThreshold;

		private PointF InitCrosshair;

		/// <summary>
		/// Public refresh requests that other classes can set; as plain fields they raise no change
		/// event.
		/// </summary>
		public bool IsRefreshEmptyPocket;

		public bool IsRefreshTemplate;

		/// <summary>
		/// Child form references, null until each form is created; a form shown with Show and then
		/// closed is disposed, so showing that same instance again throws ObjectDisposedException,
		/// and the field needs a new instance first.
		/// </summary>
		private ModeSelectionForm m_ModeForm;

		private ManualModeSelectionForm m_ManualModeForm;

		private LearnPackageForm m_LearnPackageForm;

		private LearnEmptyMultiForm m_LearnEmptyMultiForm;

		private LearnMarkingForm m_LearnMarkingForm;

		private MarkingResultForm m_MarkingResultForm;

		private GeneralLoadingBar m_GeneralLoadingBar;

		private LearnPackageWithoutGaugeForm m_LearnPackageWithoutGaugeForm;

		private OuterEdgeSettings m_OuterEdgeSettingsForm;

		private LearnOrientationForm m_LearnOrientationForm;

		/// <summary>
		/// Image and Bitmap wrap GDI+ resources and implement IDisposable; assigning a new object
		/// to one of these fields does not release the old one, which stays allocated until it is
		/// disposed or finalized.
		/// </summary>
		private Image Temp;

		private Bitmap bitmapOpen;

		private bool IsRetestProcess;

		private SubROIResult m_SubROIResult;

		private SubROISettingForm m_SubROISettingForm;

		private IPKMarkForm m_TemplateForm;

		private float MaxScore;

		/// <summary>
		/// Graphics implements IDisposable and draws only onto the surface it was created for; if
		/// that bitmap or control is replaced, this object keeps drawing onto the old target.
		/// </summary>
		private Graphics m_gRedraw;

		private bool IsSetAOIPass;

		/// <summary>
		/// Width, height and offsets are unsigned; in C#'s default unchecked context, subtracting a
		/// larger uint wraps around instead of going negative (100u - 200u gives 4294967196), and
		/// an expression that mixes uint with int is promoted to long.
		/// </summary>
		private uint m_Width;

		private uint m_Height;

		private uint m_OffsetX;

		private uint m_OffsetY;

		private MIECameraWrapper m_CurrentCamera;

		/// <summary>
		/// Follows the same lifetime rule as BurnTestThread: one Thread object per start.
		/// </summary>
		private Thread LiveThread;

		private IPKIO m_IPKIO;

		/// <summary>
		/// Starts null, not as an empty string; concatenation treats null as empty, but reading
		/// Length or calling any other member on it throws.
		/// </summary>
		private string m_strProductionMessage;

		private bool IsUpdateImageCounterRegistry;

		private bool m_IsLive;

		private int m_nLearning;

		private bool m_IsDrawingUI;

		private bool m_IsUpdateProcess;

		/// <summary>
		/// First of three exposure sets, each holding gain, shutter and two intensity ints; the
		/// sets with the 2 and 3 suffixes repeat the same four fields, and a fourth set with the
		/// VertGrindingUnit suffix comes later.
		/// </summary>
		private int m_nSettingGain;

		private int m_nSettingShutter;

		private int m_IPKDLIntensity;

		private int m_IPKSPIntensity;

		private int m_nSettingGain2;

		private int m_nSettingShutter2;

		private int m_IPKDLIntensity2;

		private int m_IPKSPIntensity2;

		private int m_nSettingGain3;

		private int m_nSettingShutter3;

		private int m_IPKDLIntensity3;

		private int m_IPKSPIntensity3;

		/// <summary>
		/// Pin orientation score, with a Temp-named float beside it; the empty and score settings
		/// below follow the same Temp pairing.
		/// </summary>
		private float m_fSettingPinOrientationScore;

		private float m_fSettingTempPinOrientationScore;

		/// <summary>
		/// Maximum and minimum pin diameter are separate floats, so nothing in them keeps the
		/// minimum at or below the maximum.
		/// </summary>
		private float m_fSettingMaxPinDiameter;

		private float m_fSettingMinPinDiameter;

		private float m_fSettingAngle;

		private float m_fSettingEmpty;

		private float m_fSettingScore;

		private float m_fSettingTempEmpty;

		private float m_fSettingTempScore;

		private float m_fSettingCrack;

		private float m_fSettingCrackCompensation;

		private float m_fSettingMinimumContamArea;

		private float m_fSettingContamPctg;

		private float m_fSettingContam;

		private float m_fSettingContamWidth;

		private float m_fSettingContamLength;

		private float m_fSettingCWWidth;

		private float m_fSettingCWArea;

		private float m_fSettingCWAreaPctg;

		private float m_fSettingCWLength;

		private int m_nSettingCWThreshold;

		/// <summary>
		/// Die size tolerance; m_fSettingMinDieSizeTolerance, declared further down, is a separate
		/// minimum, in line with the separate SetMaxDieSizeTxtBox and SetMinDieSizeTxtBox boxes.
		/// </summary>
		private float m_fSettingDieSizeTolerance;

		private float m_fSettingAdhesive;

		private float m_fSettingChipTolerance;

		/// <summary>
		/// The chip, white chip and chip-out thresholds are ints, while most minimum-size and
		/// compensation chip settings around them are floats; m_SettingMinChipAccumComp is an
		/// exception and is an int.
		/// </summary>
		private int m_nSettingChipThreshold;

		private int m_nSettingWhiteChipThreshold;

		private int m_nSettingChipOutThreshold;

		private float m_fSettingPixelSensitivity;

		private int m_nSettingIntensityDifferent;

		private int m_nSettingContamThreshold;

		private float m_SettingMinChipArea;

		private float m_SettingMinChipDepth;

		private float m_SettingMinChipLength;

		private float m_SettingMinChipAccum;

		private float m_SettingMinChipAccumDepth;

		private int m_SettingMinChipAccumComp;

		private float m_fSettingMinDieSizeTolerance;

		private float m_SettingMinChipOutLength;

		private float m_SettingMinChipOutWidth;

		private float m_SettingBlackContamComp;

		private float m_SettingWhiteContamComp;

		private int m_nSettingMarkThreshold;

		private float m_nSettingExtraMarkMinArea;

		private float m_nSettingExtraMarkMinWidth;

		private float m_nSettingExtraMarkMinLength;

		private int m_nSettingExtraMarkTolerance;

		private int m_nSettingExtraMarkThreshold;

		private float m_fSettingChipInCompensation;

		private float m_fSettingChipOutCompensation;

		private float m_nMarkShiftEdgeLimit;

		/// <summary>
		/// Four per-side chip-in compensations (left, top, right, bottom), placed between the
		/// overall chip-in and chip-out compensations and the purple chip-in one; all are floats
		/// that start at 0f.
		/// </summary>
		private float m_fSettingChipInLeftCompensation;

		private float m_fSettingChipInTopCompensation;

		private float m_fSettingChipInRightCompensation;

		private float m_fSettingChipInBottomCompensation;

		private float m_fSettingPurpleChipInCompensation;

		/// <summary>
		/// Inside IPKForm the simple name Path binds to this string field, so the System.IO.Path
		/// class has to be written with its namespace in this class; the field starts null.
		/// </summary>
		private string Path;

		private bool m_Learn;

		private bool m_Learn2nd;

		/// <summary>
		/// Drag state made of a flag plus a start and an end Point; nothing orders the two Points,
		/// so a drag up or to the left gives a negative difference, e.g. start X 50 and end X 20
		/// give a width of -30.
		/// </summary>
		private bool m_isDrag;

		private Point m_startPoint;

		private Point m_endPoint;

		private FindData findData;

		/// <summary>
		/// Static, so every IPKForm instance in the process shares this one Thread reference
		/// instead of each form having its own.
		/// </summary>
		private static Thread StartScan;

		private double m_dWidth;

		private double m_dHeight;

		private int RecGThres;

		private bool IsDotMeasure;

		private bool m_LoopMoreThanOnce;

		private Thread RepeatabilityThread;

		private Thread AutoSearchThread;

		/// <summary>
		/// Fourth exposure set, with the same four ints as the plain, 2 and 3 sets.
		/// </summary>
		private int m_nSettingGainVertGrindingUnit;

		private int m_nSettingShutterVertGrindingUnit;

		private int m_IPKDLIntensityVertGrindingUnit;

		private int m_IPKSPIntensityVertGrindingUnit;

		/// <summary>
		/// The crosshair position is held as floats, while the search ROI origin and size below are
		/// ints; casting from float to int truncates toward zero, so (int)12.7f is 12.
		/// </summary>
		private float CrosshairX;

		private float CrosshairY;

		private int SearchROIOrgX;

		private int SearchROIOrgY;

		private int SearchROIWidth;

		private int SearchROIHeight;

		private VisionCommon.MitsubishiMotorController.MitsMotorWrapper m_Mits;

		public bool isUsingMitsMotorUI;

		private bool IsPresettingInspectionDone;

		private Bitmap ImageScreenShot;

		/// <summary>
		/// Handle held as a plain int that defaults to 0, so a zero value on its own cannot tell a
		/// handle that was never set from one that is 0.
		/// </summary>
		private int USBMotorControllerHandle;

		/// <summary>
		/// Zoom and focus locations and states are ints, the same type as TrackBar.Value on trbZoom
		/// and trbFocus; the temp-named ints after them also start at 0.
		/// </summary>
		private int ZoomLocation;

		private int FocusLocation;

		private int ZoomState;

		private int FocusState;

		private int temp;

		private int tempZoom;

		private int tempZoom1;

		private int tempFocus;

		private int tempFocus1;

		private uint channel;

		private uint currentSurface;

		/// <summary>
		/// Keeps a delegate of the MultiCam callback type reachable for as long as the form is; a
		/// delegate held only by native code, with no managed reference such as this one, can be
		/// garbage collected while the native side still calls it.
		/// </summary>
		private EuresysMultiCam.MultiCam.MC.CALLBACK multiCamCallback;

		private bool m_IsGrabLinkLive;

		/// <summary>
		/// Five entry-method snap flags (normal, bump, 5S, 5STR, 5SBL); each is a separate bool, so
		/// more than one can be true at once.
		/// </summary>
		private bool m_EntryMethodSnapNormal;

		private bool m_EntryMethodSnapBump;

		private bool m_EntryMethodSnap5S;

		private bool m_EntryMethodSnap5STR;

		private bool m_EntryMethodSnap5SBL;

		/// <summary>
		/// Seven grab flags, also independent: normal, dual-snap marking, dual-snap crack, bump,
		/// 5S, 5SBL and 5STR.
		/// </summary>
		private bool m_GrabNormal;

		private bool m_GrabDualSnapMarking;

		private bool m_GrabDualSnapCrack;

		private bool m_GrabBump;

		private bool m_Grab5S;

		private bool m_Grab5SBL;

		private bool m_Grab5STR;

		private int m_CameralinkImageWidth;

		private int m_CameralinkImageLength;

		private int m_TempExposure;

		/// <summary>
		/// Designer container; an IContainer disposes every component added to it when it is itself
		/// disposed.
		/// </summary>
		private IContainer components;

		private TabControl InfoTabControl;

		private TabPage SettingPage;

		private TabControl tcSetting;

		private Label lblSettingTemplateNo;

		private Label label27;

		private Panel ChipPanel;

		private TabPage tpSettingMain;

		private Panel MainSettingPanel;

		private GroupBox ContaminationGB;

		private CheckBox ContamChkBox;

		private Label label19;

		private TextBox SetContamAreaTxtBox;

		/// <summary>
		/// TrackBar.Value is an int, and its setter throws ArgumentOutOfRangeException outside
		/// Minimum to Maximum, so a stored threshold has to be within range before it is written to
		/// this or any other TrackBar.
		/// </summary>
		private TrackBar CWThresholdTB;

		private Label lblContamType;

		private Label label13;

		/// <summary>
		/// TextBox.Text is a string, so numeric settings typed here have to be parsed; int.Parse
		/// and float.Parse throw FormatException on empty or non-numeric text, while TryParse
		/// returns false.
		/// </summary>
		private TextBox CWThresholdTxtBox;

		private CheckBox AdhesiveChkBox;

		private TextBox SetCWLengthTxtBox;

		private CheckBox ContamAreaChkBox;

		private Label label29;

		private CheckBox ContamWidthChkBox;

		private CheckBox CWLengthChkBox;

		private CheckBox ContamLengthChkBox;

		private CheckBox CWWidthChkBox;

		private Label label80;

		private CheckBox CWAreaChkBox;

		private TextBox SetContamWidthTxtBox;

		private TextBox SetCWAreaTxtBox;

		private Label label81;

		private Label label44;

		private TextBox SetContamLengthTxtBox;

		private TextBox SetCWWidthTxtBox;

		private Label label46;

		private GroupBox gbSurfaceInspection;

		private CheckBox chbUsePocketForEdge;

		private CheckBox chbLineGauge;

		private Label lblGray;

		private TextBox txbGrayDifference;

		private TextBox txbCornerChipROI;

		private Label lblCornerChip;

		private CheckBox chbCornerChip;

		private Label label55;

		private Label label57;

		private TextBox CrackCompensationTxtBox;

		private Label label16;

		private TextBox SetAngleTxtBox;

		private CheckBox AngleChkBox;

		private Label label21;

		private Label label20;

		private Label label11;

		private TextBox SetMaxDieSizeTxtBox;

		private TrackBar CrackThresholdTB;

		private Label label9;

		private TextBox CrackThresholdTxtBox;

		private CheckBox chbSubROI;

		private Label label31;

		private TextBox SetMinDieSizeTxtBox;

		private CheckBox DieSizeChkBox;

		private Label label6;

		private TextBox SetCrackTxtBox;

		private CheckBox CrackChkBox;

		private GroupBox gbGlobalSettings;

		private Label label72;

		private Label label71;

		private TextBox SetScoreTxtBox;

		private CheckBox ScoreChkBox;

		private TextBox SetEmptyTxtBox;

		private Label label18;

		private SRMButton btnMainSetting;

		private SRMButton btnContamSetting;

		private SRMButton btnSettingSubROIs;

		private SRMButton btnSwitchSetting;

		private SRMButton GoChipSettingBtn;

		private GroupBox gbMarkInspection;

		private Label label49;

		private TextBox txbMarkEdgeLimit;

		private CheckBox chbIsCheckMarkingEdgeLimit;

		private CheckBox chbNoMark;

		private Panel panelExtraMark;

		private CheckBox chbExtraMarkMinArea;

		private CheckBox chbExtraMarkMinLength;

		private TextBox txbExtraMarkMinArea;

		private CheckBox chbExtraMarkMinWidth;

		private Label lblExtraMarkMinArea;

		private Label lblExtraMarkMinLength;

		private Panel PanelArea;

		private TextBox txbExtraMarkMinLength;

		private TextBox txbExtraMarkThreshold;

		private Label lblExtraMarkMinWidth;

		private Label lblExtraMarkThreshold;

		private TextBox txbExtraMarkMinWidth;

		private TrackBar trbExtraMarkThreshold;

		private Label label30;

		private TextBox txbExtraMarkTolerance;

		private Label lblExtraMarkTolerance;

		/// <summary>
		/// A RadioButton with AutoCheck unchecks only its siblings in the same parent container, so
		/// white and black font exclude each other only if they share one container.
		/// </summary>
		private RadioButton rdbWhiteFont;

		private RadioButton rdbBlackFont;

		private CheckBox chbOrientation;

		private TrackBar trbMarkingThreshold;

		private Label label7;

		private CheckBox chbExtraMark;

		private TextBox txbMarkingThreshold;

		private CheckBox EmptyChkBox;

		private GroupBox groupBox4;

		private Label label35;

		private Label label37;

		private TextBox ChipInCompensationTxtBox;

		private Label label17;

		private Label label2;

		private TextBox PixelSensTxtBox;

		private TabPage tpSettingSubROIs;

		private Label label26;

		/// <summary>
		/// ComboBox.SelectedIndex is -1 when nothing is selected, so reading Items[SelectedIndex]
		/// without checking the index first throws.
		/// </summary>
		private ComboBox cbbInspectionType;

		private SRMButton btnSettingMain;

		private GroupBox ChipSettingGB;

		private GroupBox gbChipROI;

		private Label label32;

		private Label label78;

		private TextBox txbChipROIBtm;

		private Label label79;

		private TextBox txbChipROIRight;

		private Label label10;

		private Label label14;

		private TextBox txbChipROITop;

		private Label label15;

		private TextBox txbChipROILeft;

		private Label WhiteChipThresholdLbl;

		private TextBox WhiteChipThresholdTxtBox;

		private GroupBox gbUnitEdgeMethod;

		private SRMButton BtnChipOrAnd;

		private Label label22;

		private TextBox txbMinChipAccumComp;

		private Label label28;

		private Label label38;

		private TextBox txbMinChipAccumDepth;

		private CheckBox IsCheckChipWidthChkBox;

		private TextBox txbMinChipAccum;

		private CheckBox IsCheckChipAreaChkBox;

		private Label label43;

		private CheckBox IsCheckChipAccumChkBox;

		private Label label95;

		private TextBox txbMinChipLength;

		private CheckBox IsCheckChipLengthChkBox;

		private TextBox txbMinChipArea;

		private TextBox txbMinChipWidth;

		private CheckBox RedZoneChipChkBox;

		private TextBox ChipThresholdTxtBox;

		private Label ChipThresholdLbl;

		private ComboBox ChipColorComboBox;

		private TrackBar ChipThresholdTB;

		private Label label4;

		private GroupBox groupBox5;

		private Label label83;

		private TextBox txbMinChipOutWidth;

		private SRMButton BtnChipOutOrAnd;

		private CheckBox ChipOutWidthChkBox;

		private TextBox txbMinChipOutLength;

		private Label label82;

		private CheckBox ChipOutLengthChkBox;

		private ComboBox ChipOutColorComboBox;

		private TrackBar ChipOutThresholdTB;

		private CheckBox YellowZoneChipChkBox;

		private Label label52;

		private TextBox ChipOutCompensationTxtBox;

		private Label label53;

		private TextBox ChipOutThresholdTxtBox;

		private Label label25;

		private SRMButton BackChipSettingBtn;

		private GroupBox gbCornerChip;

		private Label CornerChipThresholdLbl;

		private TextBox CornerChipThresholdTxtBox;

		private TrackBar CornerChipThresholdTB;

		private Label label84;

		private CheckBox chbCornerChip1;

		private PictureBox pictureBox1;

		private CheckBox chbDispMaxEdgeDepth;

		private Label label86;

		private TabPage InfoPage;

		private Label label76;

		private Label label75;

		private Label label74;

		private Label label73;

		private PictureBox TrainDieT4PicBox;

		private PictureBox TrainDieT3PicBox;

		private PictureBox TrainDieT2PicBox;

		private PictureBox TrainDieT1PicBox;

		private PictureBox TrainDiePicBox;

		private TabControl tcInfo;

		private TabPage tpInfoMain;

		private Label labelAngle;

		private Label AngleLbl;

		private SRMButton btnSubROIs;

		private Label labelChipDepth;

		private SRMButton btnMarking;

		private Label lblChipInWidth;

		private Label lblMarkFailCategory;

		private Label labelChipLength;

		/// <summary>
		/// First of eight public result CheckBoxes, covering text and char, each for not found,
		/// underprinted, overprinted and mismatch; Windows Forms controls may only be touched from
		/// the thread that created them, so worker threads have to go through Invoke.
		/// </summary>
		public CheckBox chbTextNotFound;

		private Label lblMarkResult;

		private Label lblChipInLength;

		private Label lblMarkChar;

		private Label lblMarkText;

		public CheckBox chbCharUnderprinted;

		public CheckBox chbCharMismatch;

		private Label lblUnderprinted;

		public CheckBox chbCharNotFound;

		private Label lblNotFound;

		public CheckBox chbCharOverprinted;

		private Label lblOverprinted;

		private Label lblCharUnderprinted;

		private Label lblMismatch;

		public CheckBox chbTextUnderprinted;

		private Label lblCharMismatch;

		public CheckBox chbTextMismatch;

		private Label lblTextMismatch;

		public CheckBox chbTextOverprinted;

		private Label lblCharOverprinted;

		private Label lblTextNotFound;

		private Label lblTextOverprinted;

		private Label lblCharNotFound;

		private Label lblTextUnderprinted;

		/// <summary>
		/// Four template indicator picture boxes, numbered 1 to 4 like the four TrainDie T picture
		/// boxes.
		/// </summary>
		private PictureBox pbTemplate4Indicator;

		private PictureBox pbTemplate3Indicator;

		private PictureBox pbTemplate2Indicator;

		private PictureBox pbTemplate1Indicator;

		private Label lblTemplateNo;

		private Label label8;

		private Label label1;

		private Label lblHeightResult;

		private Label lblContam;

		private Label lblHeight;

		private Label lblContamResult;

		private Label lblWidthResult;

		private Label lblCrack;

		private Label lblWidth;

		private Label OffsetStatusLbl;

		private Label labelScore;

		private Label lblCrackResult;

		private Label lblDieBackResult;

		private Label OffsetScoreLbl;

		private Label lblDieBack;

		private TabPage tpInfoMarking;

		private SRMButton btnSubROIsMarking;

		private TabPage tpInfoSubROIs;

		private SRMButton btnSubROIsMain;

		private TabPage CalibrationTabPage;

		private Label label65;

		private Label label64;

		private Label label62;

		private Label label61;

		private Label label60;

		private Label label58;

		private TextBox SROIWidthTxtBox;

		private TextBox SROILengthTxtBox;

		private TextBox DotROIWidthTxtBox;

		private TextBox DotROILengthTxtBox;

		private Label label59;

		private Label label66;

		private SRMButton btnCalVerifaction;

		private CheckBox ShowCircleGaugeChkBox;

		private GroupBox CircleGaugeGBox;

		private Label DistanceTxtLbl;

		private Label DiameterMicronLbl;

		private Label DistanceLbl;

		private ComboBox TransTypeComboBox;

		private TextBox RecGThresTxtBox;

		private Label label50;

		private ComboBox TransChoiseComboBox;

		private Label label51;

		private Label label54;

		private Label label34;

		private Label label33;

		private ComboBox cbbDotPitch;

		private TextBox tbThreshold;

		private Label label39;

		private SRMButton btnMeasure;

		private SRMButton btnCalibrate;

		private TextBox MinimumTxtBox;

		private TextBox MaximumTxtBox;

		private TrackBar ThresholdTB;

		private Label label23;

		private Label label24;

		private GroupBox gbCalibration;

		private Label CalibrationLbl;

		private TabPage CameraPage;

		private SRMButton SetAOIBtn;

		private SRMButton btnSaveCamera;

		private Panel MainCameraPanel;

		private GroupBox CNLSGB;

		private ComboBox CmbSnap;

		private ComboBox CmbTrigger;

		private SRMButton DLMinusBtn;

		private SRMButton DLPlusBtn;

		private SRMButton SPMinusBtn;

		private SRMButton SPPlusBtn;

		private SRMButton GainMinusBtn;

		private SRMButton GainPlusBtn;

		private SRMButton ShutterMinusBtn;

		private SRMButton ShutterPlusBtn;

		private Label lblIPKSP;

		private TextBox txbIPKSP;

		private TrackBar trbIPKSP;

		private Label lblIPKDL;

		private TextBox txbIPKDL;

		private TrackBar trbIPKDL;

		private TrackBar ShutterTrackBar;

		private TrackBar GainTrackBar;

		private Label label41;

		private Label label42;

		private TextBox GainTxtBox;

		private TextBox ShutterTxtBox;

		private GroupBox LensGB;

		private SRMButton FocusMinusBtn;

		private SRMButton FocusPlusBtn;

		private SRMButton ZoomMinusBtn;

		private SRMButton ZoomPlusBtn;

		private Label FocusLocationLbl;

		private Label ZoomLocationLbl;

		private Label LblFocusMotorReading;

		private Label LblZoomMotorReading;

		private TrackBar trbFocus;

		private TrackBar trbZoom;

		private Label FocusStateLbl;

		private Label ZoomStateLbl;

		private Label label69;

		private Label label68;

		private Label FocusReadingLbl;

		private Label ZoomReadingLbl;

		private Label label47;

		private Label label48;

		private Label label63;

		private Label label67;

		private Label label77;

		private SRMButton SwitchMotorBtn;

		private SRMButton SwitchLSCSBtn;

		private SRMButton SwitchCBBtn;

		private Label label96;

		private TextBox SpeedTxtBox;

		private Label label70;

		private TextBox IncrementValueTxtBox;

		private GroupBox gbChannel;

		private SRMButton CBOffsetMinusBtn;

		private SRMButton CBOffsetPlusBtn;

		private SRMButton CBGainMinusBtn;

		private SRMButton CBGainPlusBtn;

		private SRMButton ChannelBalanceBtn;

		private Label lblChannelOffset;

		private Label lblChannelGain;

		private TrackBar CAGainTrackbar;

		private TextBox CAOffsettxb;

		private TrackBar CAOffsetTrackbar;

		private TextBox CAGaintxb;

		private Panel SetAOIPanel;

		private GroupBox SetAOIGB;

		private RadioButton AOI480RdBtn;

		private RadioButton AOI1416RdBtn;

		private RadioButton AOI2000RdBtn;

		private RadioButton AOI1000RdBtn;

		private RadioButton AOI580RdBtn;

		private GroupBox SetFOVGB;

		private ComboBox cmbFOV;

		private TabPage tpSetup;

		private GroupBox gbCrosshair;

		private Label lblSetupCalibration;

		private Label lblCurrentCrosshair;

		private Label lblPreviousCrosshair;

		private Button btnDown;

		private Button btnUp;

		private Button btnLeft;

		private Button btnRight;

		/// <summary>
		/// rdbZoomROI, rdbCrosshair and rdbSearchROI (declared later) make a three-way choice only
		/// if they share one parent container.
		/// </summary>
		private RadioButton rdbZoomROI;

		private RadioButton rdbCrosshair;

		/// <summary>
		/// ShowDialog returns DialogResult.OK only when the user confirms, and FileName should be
		/// read only after that result.
		/// </summary>
		private OpenFileDialog OpenCalibrationDialog;

		private SaveFileDialog SaveCalibrationDialog;

		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so no
		/// ticks arrive while that thread is busy, and Tick handlers can touch controls directly;
		/// TBTimer below is the same type.
		/// </summary>
		private System.Windows.Forms.Timer UpdateTimer;

		private Panel panel1;

		private ImageList ImageListTree;

		private GroupBox ZoomGroupBox;

		private SRMButton btnZoomIn;

		private Label ZoomLbl;

		private SRMButton btnZoomOut;

		private Panel PicBoxPanel;

		/// <summary>
		/// Assigning a new image to PictureBox.Image does not dispose the previous image.
		/// </summary>
		private PictureBox RedrawPicBox;

		private System.Windows.Forms.Timer TBTimer;

		private GroupBox DisplayGroupBox;

		private RadioButton DisplayChipRdButton;

		private RadioButton DisplayNormalRdButton;

		private RadioButton DisplayCrackRdButton;

		private RadioButton DisplayMarkingRdButton;

		private ToolStrip toolStrip1;

		private ToolStripButton GrabTSbtn;

		private ToolStripButton LiveTSbtn;

		private ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// A ToolStripSplitButton raises ButtonClick for its button part, while choosing one of its
		/// drop-down items raises that item's Click instead.
		/// </summary>
		private ToolStripSplitButton FunctionTSDDB;

		private ToolStripMenuItem ProductionTSMI;

		private ToolStripMenuItem ProductionTrailerTSMI;

		private ToolStripButton Process2ndTSbtn;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton LearnTSBtn;

		private ToolStripButton LearnEmptyTSBtn;

		private ToolStripButton LearnEdgeTSBtn;

		private ToolStripButton LearnSamplingTsBtn;

		private ToolStripButton LearnMarkingTSBtn;

		private ToolStrip FunctionToolStrip;

		private ToolStripButton CalibrationTSBtn;

		private ToolStripButton SettingTSBtn;

		private ToolStripButton CameraTSBtn;

		private ToolStripButton SetupTSBtn;

		private ToolStripSeparator TSSAutorun;

		private ToolStripButton ManualTSBtn;

		private ToolStripButton AutorunTSBtn;

		private ToolStripButton StopTSBtn;

		private TextBox txbMaxEdgeDepth;

		private Label label90;

		private Label label91;

		private SRMButton btnCornerChip;

		private TextBox InnerLengthCompensation;

		private CheckBox InnerLengthChkBox;

		private SRMButton btnChipLengthUnit;

		private SRMButton btnChipDepthUnit;

		private SRMButton btnSaveSettings;

		private ComboBox cmbCrackColor;

		private Label lblCrackColor;

		private Label label85;

		private TextBox SetMinAreaTxtBox;

		private Label label97;

		private Label label94;

		private CheckBox AccContamAreaChkBox;

		private Label label87;

		private CheckBox ContamAreaPctgChkBox;

		private TextBox SetContamAreaPctgTxtBox;

		private Label label93;

		private TextBox SetCWAreaPctgTxtBox;

		private CheckBox CWAreaPctgChkBox;

		private SRMButton BtnContamOrAnd;

		private SRMButton BtnWhiteContamOrAnd;

		private SRMButton btnInnerLengthUnit;

		private SRMButton btnAccDepthUnit;

		private SRMButton btnAccLengthUnit;

		private SRMButton btnAreaUnit;

		private CheckBox chbMarkScore;

		private RadioButton rdbSearchROI;

		private TrackBar ContamThresholdTB;

		private RadioButton DisplayContamRdButton;

		private ToolStripButton InspectionSettingTSBtn;

		private RadioButton Display2ndRdButton;

		private RadioButton Display1stRdButton;

		private GroupBox gbColorInfo;

		private Label lblChipOutROI;

		private Label lblContamROI;

		private Label lblCrackROI;

		private Label lblChipInROI;

		/// <summary>
		/// The inner-length group covers three layers, A to C, with length and depth boxes for
		/// each, while the five-layer group further down covers A to E.
		/// </summary>
		private GroupBox gbInnerLength;

		private Label lblSeperatorA;

		private Label lblSeperatorB;

		private SRMButton btnChipLengthCUnit;

		private Label lblLengthC;

		private TextBox txbMinChipLengthC;

		private SRMButton btnChipLengthBUnit;

		private Label lblLengthB;

		private TextBox txbMinChipLengthB;

		private SRMButton btnChipLengthAUnit;

		private Label lblLengthA;

		private TextBox txbMinChipLengthA;

		private SRMButton btnChipDepthCUnit;

		private Label lblDepthC;

		private TextBox txbMinChipWidthC;

		private SRMButton btnChipDepthBUnit;

		private Label lblDepthB;

		private TextBox txbMinChipWidthB;

		private SRMButton btnChipDepthAUnit;

		private SRMButton btnInnerLengthCUnit;

		private Label lblDepthA;

		private CheckBox InnerLengthCChkBox;

		private TextBox txbMinChipWidthA;

		private TextBox InnerLengthCCompensation;

		private SRMButton btnInnerLengthBUnit;

		private CheckBox InnerLengthBChkBox;

		private TextBox InnerLengthBCompensation;

		private SRMButton btnInnerLength;

		private SRMLabel TapeCountLbl;

		private CheckBox UnitEdgeChkBox;

		private CheckBox ChipROIChkBox;

		private ToolStripButton StepManualTSBtn;

		private Label lblNote;

		private Label lblChipInCompensateUnit;

		private TextBox txbChipInCompensate_Pixel;

		private Label lblChipInCompensate;

		private ToolStripButton FailCategoriesTSBtn;

		private GroupBox gbDetailLengthSetting;

		private SRMButton btnDetailBackToMain;

		private SRMButton btnGoDetailLengthSetting;

		private Label lblCrackKernel;

		private TextBox txbCrackKernel;

		private TabControl tabControl1;

		private TabPage tpChipLength;

		private Label label121;

		private Label label120;

		private Label label119;

		private Label label118;

		private Label label116;

		private Label label128;

		private Label label117;

		/// <summary>
		/// Six chip length boxes here and ten chip width boxes further down, the same counts as the
		/// m_fChipInLength and m_fChipInWidth fields.
		/// </summary>
		private TextBox tbChipLength6;

		private TextBox tbChipLength1;

		private TextBox tbChipLength5;

		private TextBox tbChipLength2;

		private TextBox tbChipLength3;

		private TextBox tbChipLength4;

		private TabPage tpChipWidth;

		private Label label130;

		private Label label131;

		private Label label132;

		private Label label133;

		private TextBox tbChipWidth10;

		private TextBox tbChipWidth9;

		private TextBox tbChipWidth7;

		private TextBox tbChipWidth8;

		private Label label122;

		private Label label123;

		private Label label124;

		private Label label125;

		private Label label126;

		private Label label127;

		private Label label129;

		private TextBox tbChipWidth6;

		private TextBox tbChipWidth1;

		private TextBox tbChipWidth5;

		private TextBox tbChipWidth2;

		private TextBox tbChipWidth3;

		private TextBox tbChipWidth4;

		private Label lblAdvanceCrackFilterUnit;

		private TextBox txbAdvanceCrackFilter;

		private CheckBox chbAdvanceCrackFilter;

		private TextBox txbBlackContamThreshold;

		private Label label100;

		private TextBox txbWhiteContamComp;

		private Label lblContamComp;

		private TextBox txbBlackContamComp;

		private Label label102;

		private GroupBox gbROIDisplay;

		/// <summary>
		/// CheckedListBox raises ItemCheck before the checked state changes, so a handler that
		/// reads CheckedItems there sees the old state.
		/// </summary>
		private CheckedListBox clbDisplayROICosmetic;

		private CheckedListBox clbDisplayROIMark;

		private Label lblExtraMarkROI;

		private Label lblMarkCompROI;

		private Label lblContamCompUnit;

		private CheckBox chbMarkPresent;

		private SRMLabel CurStepLbl;

		private SRMLabel PreStepLbl;

		private ToolStripButton RepeatabilityTSBtn;

		private ToolStripButton AutoSearchTSBtn;

		private CheckBox AutoSearchChkBox;

		private CheckBox chbInnerAccumC;

		private CheckBox chbInnerAccumB;

		private CheckBox chbInnerAccumA;

		private ToolStripButton TeachDieSizeTSBtn;

		private Panel pnlOuterEdgeSettings;

		private SRMButton btnOuterEdgeSettings;

		private SRMButton btnDefaultIPK;

		private Label lblPurpleChipum;

		private TextBox txbPurpleChipInCompensation;

		private Label lblPurpleChipInCompensation;

		private CheckBox cbOrientation;

		private SRMButton btnFiveInnerLength;

		/// <summary>
		/// Five-layer group lettered A to E; each letter has a depth box with its check box, an
		/// inner length box, an inner length depth box, and an accumulated length box with its
		/// check box.
		/// </summary>
		private GroupBox gbFiveInnerLength;

		private SRMButton btn5ILChipDepthEUnit;

		private SRMButton btn5ILChipDepthDUnit;

		private SRMButton btn5ILChipDepthCUnit;

		private SRMButton btn5ILChipDepthBUnit;

		private SRMButton btn5ILChipDepthAUnit;

		private SRMButton btn5ILAccLengthBUnit;

		private TextBox txb5ILAccLengthB;

		private SRMButton btn5ILAccLengthEUnit;

		private TextBox txb5ILAccLengthE;

		private CheckBox chbILAccLengthE;

		private SRMButton btn5ILDepthEUnit;

		private TextBox txb5InnerLengthDepthE;

		private Label label107;

		private TextBox txb5InnerLengthE;

		private SRMButton btn5InnerLengthEUnit;

		private TextBox txbChipDepthE;

		private Label lblInnerLengthE;

		private CheckBox chbChipDepthE;

		private SRMButton btn5ILAccLengthDUnit;

		private TextBox txb5ILAccLengthD;

		private CheckBox chbILAccLengthD;

		private SRMButton btn5ILDepthDUnit;

		private TextBox txb5InnerLengthDepthD;

		private Label label104;

		private TextBox txb5InnerLengthD;

		private SRMButton btn5InnerLengthDUnit;

		private TextBox txbChipDepthD;

		private Label lblInnerLengthD;

		private CheckBox chbChipDepthD;

		private SRMButton btn5ILAccLengthCUnit;

		private TextBox txb5ILAccLengthC;

		private CheckBox chbILAccLengthC;

		private CheckBox chbILAccLengthB;

		private SRMButton btn5ILDepthCUnit;

		private SRMButton btn5ILDepthBUnit;

		private TextBox txb5InnerLengthDepthC;

		private TextBox txb5InnerLengthDepthB;

		private Label label98;

		private Label label88;

		private TextBox txb5InnerLengthC;

		private TextBox txb5InnerLengthB;

		private SRMButton btn5InnerLengthCUnit;

		private SRMButton btn5InnerLengthBUnit;

		private TextBox txbChipDepthC;

		private TextBox txbChipDepthB;

		private Label lblInnerLengthC;

		private Label lblInnerLengthB;

		private CheckBox chbChipDepthC;

		private CheckBox chbChipDepthB;

		private SRMButton btn5ILAccLengthAUnit;

		private TextBox txb5ILAccLengthA;

		private CheckBox chbILAccLengthA;

		private SRMButton btn5ILDepthAUnit;

		private TextBox txb5InnerLengthDepthA;

		private Label label45;

		private TextBox txb5InnerLengthA;

		private SRMButton btn5InnerLengthAUnit;

		private TextBox txbChipDepthA;

		private Label lblInnerLengthA;

		private CheckBox chbChipDepthA;

		private Label lblFiveLayerILNote;

		private Label lblILDepthOffset;

		private TextBox txbILDepthOffset;

		private Panel panel2;

		private GroupBox groupBox3;

		/// <summary>
		/// Four pin location radio buttons for the corners TL, TR, BL and BR, which exclude each
		/// other only within a shared parent container.
		/// </summary>
		private CheckBox PinLocationChkBox;

		private RadioButton rdbPinLocationBR;

		private RadioButton rdbPinLocationBL;

		private RadioButton rdbPinLocationTR;

		private RadioButton rdbPinLocationTL;

		private GroupBox OrientationGB;

		private CheckBox PinOrientationChkBox;

		private Label label3;

		private Label label40;

		private Label label89;

		private Label label92;

		private CheckBox PinDiameterChkBox;

		/// <summary>
		/// Minimum and maximum pin diameter boxes, counterparts of m_fSettingMinPinDiameter and
		/// m_fSettingMaxPinDiameter.
		/// </summary>
		private TextBox SetMinPinDiameterTxtBox;

		private TextBox SetMaxPinDiameterTxtBox;

		private Label label165;

		private Label label167;

		private TextBox PinOrientationScoretxtbox;

		private ToolStripButton PinOrientationTSB;

		private SRMButton OrientationSettingBtn;

		private Label lblInnerChipLength;

		private Label lblInnerChipDepth;

		private Label lblInnerChipDepthResult;

		private Label lblInnerChipLengthResult;

		/// <summary>
		/// Last declared control; like the other control fields it is a plain field, so it stays
		/// null until the control is created and assigned.
		/// </summary>
		private Label lblContamNote;
	}
}
