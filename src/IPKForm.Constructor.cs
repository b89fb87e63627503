/*
 * Builds the IPK inspection form and, when the IPK vision module is switched on, brings it to a
 * running state in one fixed sequence inside the constructor. Registry settings are read into the
 * shared VisionProcess first. The camera is then opened, along with the frame grabber for
 * camera-link setups. Next, display scales are derived from the picture box size divided by the
 * camera resolution and applied to the redraw Graphics. Later steps load templates, environment
 * settings, image counters and fail categories, and start the live thread, socket listener and
 * update timer, while controls are hidden or relabelled from static flags in SMMain and SMIPK. An
 * exception stops all remaining steps and is only logged, so the form can open partly set up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

using EuresysMultiCam.MultiCam;

using Common;
using ChippingCommon;
using VisionCommon.NavitarSDK;
namespace IPK
{
    /// <summary>
    /// Page will be shown after FormLoad
    /// Did all Processes (such as Grab Image/ Inspection /Halt/ Defect Highlight)
    /// Main Processes will be done inside here
    /// </summary>
    public partial class IPKForm : Form, IVisionModule
    {
        #region Class Member
        HiPerfTimer m_hptBurnTest = new HiPerfTimer();
        bool[] m_bIsCheck6YieldChipInLength = new bool[6];
        bool[] m_bIsCheck6YieldChipInDepth = new bool[10];
        string m_strCurrentWaferID = string.Empty;
        /// <summary>
        /// Category names are produced by FailCategories.ToString(), so renaming an enum member
        /// changes these strings; the constructor hands the array to SMIPK.FailCategoriesExist only
        /// when manual fail priority is enabled.
        /// </summary>
        string[] m_sFCExistList = new string[] {    FailCategories.ONE.ToString(),
                                                    FailCategories.TWO.ToString(),
                                                    FailCategories.THREE.ToString(),
                                                    FailCategories.FOUR.ToString(),
                                                    FailCategories.FIVE.ToString(),
                                                    FailCategories.SIX.ToString(),
                                                    FailCategories.SEVEN.ToString(),
                                                    FailCategories.EIGHT.ToString(),
                                                    FailCategories.NINE.ToString(),
                                                    FailCategories.ELEVEN.ToString(),
                                                    FailCategories.TWELVE.ToString()};
        string m_strDieWidth = "";
        string m_strDieHeight = "";
        string m_strDieAngleSign = "";
        string m_strDieAngle = "";
        string m_strChipInDepth = "";
        string m_strChipInLength = "";
        ChippingCommon.Chipping m_Chipping = new ChippingCommon.Chipping();



        #region For ChipInfo
        Pen m_PenLinegauge = new Pen(Color.LightGreen, 2);
        Pen m_PenCrossHair = new Pen(Color.FromArgb(50, 50, 255));

        /// <summary>
        /// Inner lengths for regions A to C start at 50; the constructor never overwrites these or
        /// the threshold fields below, so these are only initial values.
        /// </summary>
        float m_inner_length = 50f;
        float m_inner_length_B = 50f;
        float m_inner_length_C = 50f;

        /// <summary>
        /// Minimum chip depths and lengths for regions A to C all default to 10.
        /// </summary>
        float m_SettingMinChipDepth_A = 10f;
        float m_SettingMinChipDepth_B = 10f;
        float m_SettingMinChipDepth_C = 10f;

        float m_SettingMinChipLength_A = 10f;
        float m_SettingMinChipLength_B = 10f;
        float m_SettingMinChipLength_C = 10f;

        /// <summary>
        /// The five-layer settings come in sets A to E for depth, inner length, compensation and
        /// accumulated length, each defaulting to 10 except the inner lengths, which default to 50.
        /// </summary>
        float m_SettingFiveLayerChipDepthA = 10f;
        float m_SettingFiveLayerChipDepthB = 10f;
        float m_SettingFiveLayerChipDepthC = 10f;
        float m_SettingFiveLayerChipDepthD = 10f;
        float m_SettingFiveLayerChipDepthE = 10f;

        float m_SettingFiveLayerInnerLengthA = 50f;
        float m_SettingFiveLayerInnerLengthB = 50f;
        float m_SettingFiveLayerInnerLengthC = 50f;
        float m_SettingFiveLayerInnerLengthD = 50f;
        float m_SettingFiveLayerInnerLengthE = 50f;

        float m_SettingFiveLayerChipCompensationA = 10f;
        float m_SettingFiveLayerChipCompensationB = 10f;
        float m_SettingFiveLayerChipCompensationC = 10f;
        float m_SettingFiveLayerChipCompensationD = 10f;
        float m_SettingFiveLayerChipCompensationE = 10f;

        float m_SettingFiveLayerAccumChipLengthA = 10f;
        float m_SettingFiveLayerAccumChipLengthB = 10f;
        float m_SettingFiveLayerAccumChipLengthC = 10f;
        float m_SettingFiveLayerAccumChipLengthD = 10f;
        float m_SettingFiveLayerAccumChipLengthE = 10f;
        #endregion

        String SavingPath = String.Empty;
        #region Mouse Highlight and Pan related
        public Boolean IsShowUnit = true;
        /// <summary>
        /// The constructor creates this surface from RedrawPicBox's handle and gives it a scale
        /// transform, so drawing in camera-pixel coordinates lands shrunk onto the box.
        /// </summary>
        public Graphics GRedraw
        {
            get
            {
                return m_gRedraw;
            }
        }
        public bool IsLive
        {
            get
            {
                return m_IsLive;
            }
        }
        int nReferenceValue = 1;
        int nSpeedValue = 1;
        PointF OriPoint = new PointF();

        StringBuilder SBGeneral = new StringBuilder();

        /// <summary>
        /// Both zoom fields are overwritten in the constructor with the horizontal display scale.
        /// </summary>
        float fZoomPlus = 1.0f;
        float m_DisplayZoomScale = 1.0f;

        /// <summary>
        /// Default picture box size of 580 by 580 pixels.
        /// </summary>
        Size m_DefaultPBSize = new Size(580, 580);

        Point m_ptOriginal = new Point(0, 0);

        PointF pfTemp = new PointF();
        #endregion region


        #region For Inspection Result and Inspect process
        EFoundPattern[] m_FoundPattern = new EFoundPattern[10];
        EPoint CenterDie = new EPoint();
        EOCVText TempOcvText = new EOCVText();
        EOCVChar TempOcvChar = new EOCVChar();

        public Boolean IsEntryMethodReady = true;
        #endregion
        #region OSM Pen
        Pen m_PenOSM = new Pen(Color.BlueViolet); //for InspROI
        Pen m_PenOSMP = new Pen(Color.Yellow); //for PocketROI
        #endregion
        /// <summary>
        /// Set in the constructor to listen on port 9005 once the camera and display are prepared.
        /// </summary>
        SynServerComm m_WinsockServer = new SynServerComm();
        /// <summary>
        /// Field initializers run before the constructor body, so this VisionProcess is created
        /// with whatever camera resolution SMIPK held at that moment; the constructor then reads
        /// registry values into it by reference and, for camera-link cameras, resizes its images to
        /// the grabber's dimensions.
        /// </summary>
        VisionProcess m_VPIPK = new VisionProcess(VisionCode.IPK, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
        /// <summary>
        /// Destination of SDK grabs; after a successful grab in the constructor its content is
        /// copied into m_VPIPK.bwMain.
        /// </summary>
        EImageBW8 m_bwMainSDK = new EImageBW8();

        /// <summary>
        /// Sixteen slots each, matching the sixteen entries the constructor expects from the
        /// registry; a stored array of any other length resets all sixteen to zero.
        /// </summary>
        int[] m_ImageSaveCounters = new int[16];
        int[] m_RetryImageCounters = new int[16];
        int[] m_ReinspectImageCounters = new int[16];

        //string of TotalImageCounter (to be save into registry) 
        String CombineImageCounter = string.Empty;
        String TotalRetryImageCounter = string.Empty;
        String TotalReinspectImageCounter = string.Empty;

        //=============================
        // Inspection Variables
        //=============================

        //Status Bar variables
        StringBuilder m_sbStatus = new StringBuilder();
        string m_strStatus = "";

        string m_DieSizeResult = "";
        string m_ChipResult = "";


        private bool m_IsEnableGrabBtn = true;
        private int m_nCameraResolution = 580;
        private float m_nCornerChipROI = 75;
        private int m_nCornerChipGrayDifference = 75;

        PointF m_pfCurrOffset = PointF.Empty;
        SizeF m_sfCurrSize = SizeF.Empty;

        HiPerfTimer TempTimer = new HiPerfTimer();

        //for image counter display
        HiPerfTimer m_hptSaveImg = new HiPerfTimer();

        int m_nUserGroup = 5;
        Rectangle m_Rectangle = new Rectangle(new Point(0, 0), new Size(0, 0));   //init : no initialized so other place cannot use this solved this problem
        Rectangle m_Rectangle2nd = new Rectangle(new Point(0, 0), new Size(0, 0));   //init : no initialized so other place cannot use this solved this problem

        Rectangle m_RectangleEmpty = new Rectangle(new Point(0, 0), new Size(0, 0));

        Pen m_PenError = new Pen(Color.Red, 1);

        EMatcher m_EmptyMatcher = new EMatcher();
        IntPtr findHandle = IntPtr.Zero;
        string strMissingFile = string.Empty;
        HiPerfTimer m_hptTest = new HiPerfTimer();
        HiPerfTimer m_hptDetail = new HiPerfTimer();

        List<int> ActiveTemplate = new List<int>();

        string StrSearchROI = string.Empty;
        string StrPocketROI = string.Empty;
        string[] StringArray = new string[4];

        int m_maxSearchCount = 10;

        HiPerfTimer m_hptTotalMotorizeLensDetail = new HiPerfTimer();
        HiPerfTimer m_hptMotorizeLensDetail = new HiPerfTimer();

        HiPerfTimer m_hptTotalMotorizeLEDsDetail = new HiPerfTimer();
        HiPerfTimer m_hptMotorizeLEDsDetail = new HiPerfTimer();

        /// <summary>
        /// Exposes the m_Mits motor wrapper so it can be read or replaced from outside the form.
        /// </summary>
        public VisionCommon.MitsubishiMotorController.MitsMotorWrapper MitsubishiMotor { get { return m_Mits; } set { m_Mits = value; } }
        DirectSaveImage m_DirectSaveImage = new DirectSaveImage();

        public bool isImageSave = true;

        /// <summary>
        /// Corner-chip and inner-length results are held as text, each starting as eight zero
        /// characters, with the corner chip angle defaulting to "45".
        /// </summary>
        private string m_strCornerChipAngle = "45";
        private string m_strCornerChipSize = "00000000";

        private string m_strInnerLengthADepth = "00000000";
        private string m_strInnerLengthALength = "00000000";
        private string m_strInnerLengthAAccumLength = "00000000";
        private string m_strInnerLengthBDepth = "00000000";
        private string m_strInnerLengthBLength = "00000000";
        private string m_strInnerLengthBAccumLength = "00000000";
        private string m_strInnerLengthCDepth = "00000000";
        private string m_strInnerLengthCLength = "00000000";
        private string m_strInnerLengthCAccumLength = "00000000";
        /// <summary>
        /// Range given to the shutter track bar when a camera-link camera is connected, 1 to 4096.
        /// </summary>
        private int m_Exposure_Min = 1; //Linescan camera required
        private int m_Exposure_Max = 4096;
        #region Class Objects
        FillPolygon m_FillPolygon = new FillPolygon();
        private OnScreenMeasure.MeasureForm m_measureform = new OnScreenMeasure.MeasureForm();
        #endregion region

        #endregion

        /// <summary>
        /// Setup order matters here: registry values must be in m_VPIPK before the camera and
        /// display scales are prepared, and templates are reset before LoadTemplate fills them.
        /// Visibility tied to customer code and pin orientation is set before the try block, user
        /// level and offline mode run even with IPK vision off, and everything else runs only when
        /// SMMain.IsIPKVisionON is true.
        /// </summary>
        public IPKForm()
        {
            InitializeComponent();

            // For one customer code the default button is shown and the orientation checkbox is
            // swapped for a combo box.
            if (SMMain.CustomerCode == "MILANEX")
            {
                btnDefaultIPK.Visible = true;
                chbOrientation.Visible = false;
                cbOrientation.Visible = true;
            }

            if (SMMain.IsVerifyPinOrientationDuringLearning)
            {
                OrientationSettingBtn.Visible = PinOrientationTSB.Visible = true;
            }
            else
            {
                // The chained assignment hides both orientation controls and also unchecks the pin
                // orientation checkbox, so verification stays off when learning-time verification
                // is disabled.
                PinOrientationChkBox.Checked = OrientationSettingBtn.Visible = PinOrientationTSB.Visible = false;
            }

            try
            {
                #region Navitar
                // A lens controller is looked up by the stored serial number only on the new
                // motorized board and only when at least one driver is reported; otherwise
                // m_NavitarSDKController keeps its prior value.
                if (SMMain.NewMotorizedBoard && NavitarControllerSingleton.GetInstance().GetTotalofDriver() != 0)
                {
                    m_NavitarSDKController = NavitarControllerSingleton.GetInstance().GetSerialNum(SMIPK.MotorBSerialNum);
                }
                #endregion

                SetUserLevel();
                SetOfflineMode();

                // All camera, display and inspection setup below is skipped when IPK vision is
                // off, leaving the form with only the earlier visibility changes.
                if (SMMain.IsIPKVisionON)
                {
                    // Passed by reference, so the registry reader fills the existing VisionProcess
                    // in place.
                    RegistryFile.ReadIPKRegistry(ref m_VPIPK);

                    // IPKIO receives this form so it can raise IO events against it.
                    m_IPKIO = new IPKIO(this);     // Create Constructor to IO Event
                                                   //============================
                                                   // Initial Camera & TV Zoom
                                                   //============================
                    InitializeCamera();
                    // Short pause after camera initialization before the grabber is loaded.
                    Thread.Sleep(50);

                    if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                    {
                        SMMain.SendDebugMsg("Load Multicam");
                        LoadMulticam();
                        // When the grabber's original X resolution is exactly 2560, both
                        // dimensions are forced to 2560, so the grab buffer created next is square
                        // at 2560 by 2560.
                        if (SMIPK.IsUseCameraLink && SMIPK.m_CameralinkOriginalResolutionX == 2560)
                        {
                            SMIPK.CameraResolutionWidth = 2560;
                            SMIPK.CameraResolutionHeight = 2560;
                        }
                        // The grab buffer is sized from the resolution as it stands after the 2560
                        // override.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65) m_bwGrabLinkImage = new EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    }

                    #region  This Page (General)
                    // Accessing Handle forces the picture box's window handle to exist before the
                    // Graphics is created from it.
                    m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                    m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;

                    //Zoom Scale for Mouse Double Click to return true position
                    SMIPK.DisplayZoomScaleX = (float)RedrawPicBox.Width / SMIPK.CameraResolutionWidth;
                    // The casts keep the division in floating point; for example, a 580-pixel box
                    // over a 2560-pixel image gives about 0.227, while integer division would give
                    // 0. These scales convert between mouse positions and image positions.
                    SMIPK.DisplayZoomScaleY = (float)RedrawPicBox.Height / SMIPK.CameraResolutionHeight;
                    SMIPK.AllVisionZoomScale = (float)SMMain.AllVisionPicBoxWidth / SMIPK.CameraResolutionWidth;

                    // Both zoom fields take only the X scale, which assumes equal axes when the
                    // box and image are both square.
                    fZoomPlus = m_DisplayZoomScale = SMIPK.DisplayZoomScaleX;
                    // ScaleTransform multiplies onto the current transform, so calling it twice on
                    // the same Graphics would compound the scales.
                    m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                    // Adds an extra trigger choice when the motorized LED option is on.
                    if (SMIPK.IsMotorizeLED == true)                // Add RD Vertical Grinding Unit
                    {
                        CmbTrigger.Items.Add("Vertical Grinding Unit");
                    }
                    // Raising this flag asks the update loop to refresh the display.
                    SMIPK.IsUpdateUI = true;    //For Start Update UI

                    if (SMMain.IsIPKSPON)
                    {
                        // Convert.ToByte throws for an intensity above 255, which ends the rest of
                        // the setup through the catch below.
                        LEDI_Control.SetIntensity(LightSourceCode.INTERNAL, Convert.ToByte(SMIPK.IPKSPIntensity));
                    }
                    else
                    {
                        // Without the SP light, all of its label, text box, track bar and step
                        // buttons are hidden.
                        lblIPKSP.Visible = false;
                        txbIPKSP.Visible = false;
                        trbIPKSP.Visible = false;
                        SPPlusBtn.Visible = false;
                        SPMinusBtn.Visible = false;
                    }

                    // Same pattern for the DL light on the coaxial channel.
                    if (SMMain.IsIPKDLON)
                    {
                        LEDI_Control.SetIntensity(LightSourceCode.COAXIAL, Convert.ToByte(SMIPK.IPKDLIntensity));
                    }
                    else
                    {
                        lblIPKDL.Visible = false;
                        txbIPKDL.Visible = false;
                        trbIPKDL.Visible = false;
                        DLPlusBtn.Visible = false;
                        DLMinusBtn.Visible = false;
                    }

                    // No grab or resize happens if the camera is not connected, so buffers keep
                    // their registry or default sizes.
                    if (SMIPK.IsCameraConnected == true)
                    {
                        #region Camera Link

                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            #region Camera Link - IPK
                            // The camera-link dimensions logged here are used below to resize
                            // every image and recompute the scales.
                            SMMain.SendDebugMsg("Cam Width: " + m_CameralinkImageWidth);
                            SMMain.SendDebugMsg("Cam Length: " + m_CameralinkImageLength);
                            //Disable the AOI for CameraLink camera
                            GainTrackBar.Visible = false;
                            label41.Visible = false;
                            GainTxtBox.Visible = false;
                            GainMinusBtn.Visible = false;
                            GainPlusBtn.Visible = false;
                            SetAOIBtn.Visible = false;
                            // The field-of-view group appears only for the non-65 camera-link
                            // variant.
                            if (!SMIPK.IsUseCameraLink65)
                            {
                                SetFOVGB.Visible = true;
                            }
                            else
                            {
                                SetFOVGB.Visible = false;
                            }
                            // The shutter track bar is limited to the camera-link exposure range
                            // held in m_Exposure_Min and m_Exposure_Max.
                            ShutterTrackBar.Minimum = m_Exposure_Min;
                            ShutterTrackBar.Maximum = m_Exposure_Max;

                            //Motorized LED will reduce the field of view and make screen look small. Adjustment is required for both display area as well as the scale
                            m_gRedraw.Dispose();
                            // The Graphics was disposed just above and is recreated here, so the
                            // new scale starts from an identity transform instead of multiplying
                            // onto the one applied earlier.
                            m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                            m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;

                            //Zoom Scale for Mouse Double Click to return true position
                            SMIPK.DisplayZoomScaleX = (float)RedrawPicBox.Width / (float)m_CameralinkImageWidth;
                            // The scales are recomputed from the camera-link image size, replacing
                            // the values computed from the generic resolution.
                            SMIPK.DisplayZoomScaleY = (float)RedrawPicBox.Height / (float)m_CameralinkImageLength;
                            SMIPK.AllVisionZoomScale = (float)SMMain.AllVisionPicBoxWidth / m_CameralinkImageWidth;

                            m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                            // The main, second, rotated and calibration images are all resized so
                            // later copies and inspections use matching dimensions.
                            m_VPIPK.bwMain.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                            m_VPIPK.bwMain2nd.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                            m_VPIPK.bwRotated.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                            m_VPIPK.bwCalibration.SetSize(m_CameralinkImageWidth, m_CameralinkImageLength);
                            // The global resolution now follows the camera-link image, after the
                            // display scales have already been based on it.
                            SMIPK.CameraResolutionWidth = m_CameralinkImageWidth;
                            SMIPK.CameraResolutionHeight = m_CameralinkImageLength;
                            SMMain.SendDebugMsg("ResolutionWidth: " + SMIPK.CameraResolutionWidth);
                            SMMain.SendDebugMsg("ResolutionHeight: " + SMIPK.CameraResolutionHeight);

                            // Exposure is given in microseconds, and a software trigger is forced
                            // so a first frame is produced.
                            MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter);
                            MC.SetParam(channel, "ForceTrig", "TRIG");
                            Thread.Sleep(30);
                            m_GrabNormal = true;
                            // CameraShutter is in microseconds, so integer division yields
                            // milliseconds; for example, 20000 waits 20 ms, and any value below
                            // 1000 waits 0 ms.
                            Thread.Sleep(SMIPK.CameraShutter / 1000);
                            #endregion Camera link - IPK 
                        }
                        #endregion
                        #region Euresys
                        else
                        {
                            // A non-camera-link camera is grabbed once only if a camera object
                            // exists; a failed SDKGrab leaves bwMain unchanged.
                            if (m_CurrentCamera != null)
                            {
                                if (SDKGrab() == true)
                                {
                                    EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);

                                    SMIPK.IsUpdateUI = true;     //To Update Display
                                }
                            }
                        }
                        #endregion
                    }

                    #endregion

                    //Disable Trigger Button as no use here
                    TSSAutorun.Visible = false;
                    // Run-mode buttons are hidden on this form.
                    AutorunTSBtn.Visible = false;
                    ManualTSBtn.Visible = false;
                    StopTSBtn.Visible = false;

                    m_WinsockServer.portStr = "9005";
                    m_WinsockServer.StartListen();

                    ((EBaseROI)m_VPIPK.SearchROI).SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);

                    // Every template slot is replaced with a fresh TemplateInfo before
                    // LoadTemplate fills the slots from stored data.
                    for (int i = 0; i < SMIPK.Template.Length; i++)
                    {
                        SMIPK.Template[i] = new TemplateInfo();
                    }

                    // Missing files are created first so that the template and environment loads
                    // that follow can find them.
                    AutoCreateMissingFile();

                    CheckROIOnOff();

                    //actual loading from registry value
                    LoadTemplate();
                    // Environment loading follows template loading and relies on the fresh slots
                    // prepared above.
                    LoadEnvironment();

                    GetCameraModel();

                    #region Corner Chip
                    //Camera Link Only
                    if (SMIPK.IsUseCameraLink == true && SMIPK.m_CameralinkOriginalResolutionX != 2560)
                    {
                        // For camera-link cameras without the 2560 original resolution, the AOI is
                        // applied and the resolution becomes the ROI size; the display scales
                        // computed earlier are not recalculated after this change.
                        SetGrabLinkAOI();
                        SMIPK.CameraResolutionWidth = (int)SMIPK.ROIWidth;
                        SMIPK.CameraResolutionHeight = (int)SMIPK.ROIHeight;
                    }
                    #endregion

                    #region Load New Image Counter

                    // The stored counter array must have exactly 16 entries; any other length
                    // zeroes all counters and flags the registry for an update.
                    if (SMIPK.r_ImageCounter.Length != 16)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Reset Image Counter");
                        for (int i = 0; i < 16; i++)
                        {
                            m_ImageSaveCounters[i] = 0;
                        }
                        IsUpdateImageCounterRegistry = true;
                    }
                    else
                    {
                        for (int i = 0; i < SMIPK.r_ImageCounter.Length; i++)
                        {
                            // int.Parse throws on a non-numeric entry, which skips every later
                            // step, including the live thread and the update timer.
                            m_ImageSaveCounters[i] = int.Parse(SMIPK.r_ImageCounter[i]);
                        }
                    }

                    //Load Image Counter For Retry and Reinspection
                    if (SMMain.CustomerCode == "GARRITOR")
                    {
                        // Retry and reinspection counters are loaded only for one customer code,
                        // using the same 16-entry rule and reset behaviour.
                        if (SMIPK.r_RetryImageCounter.Length != 16)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                m_RetryImageCounters[i] = 0;
                            }
                            IsUpdateImageCounterRegistry = true;
                        }
                        else
                        {
                            for (int i = 0; i < SMIPK.r_RetryImageCounter.Length; i++)
                            {
                                m_RetryImageCounters[i] = int.Parse(SMIPK.r_RetryImageCounter[i]);
                            }
                        }
                        if (SMIPK.r_ReinspectImageCounter.Length != 16)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                m_ReinspectImageCounters[i] = 0;
                            }
                            IsUpdateImageCounterRegistry = true;
                        }
                        else
                        {
                            for (int i = 0; i < SMIPK.r_ReinspectImageCounter.Length; i++)
                            {
                                m_ReinspectImageCounters[i] = int.Parse(SMIPK.r_ReinspectImageCounter[i]);
                            }
                        }
                    }
                    #endregion
                    //Start Live Thread 
                    StartLiveThread();

                    // Short pause after starting the live thread before controls are adjusted.
                    System.Threading.Thread.Sleep(30);

                    //Split Marking and Unit Crack
                    DisplayMarkingRdButton.Visible = (VisionCommon.SMIPK.m_SnapMode != SnapModeMarking.Single_Snap) ? true : false;

                    // The second display button is labelled by snap mode; single snap leaves it
                    // hidden.
                    if (SMIPK.m_SnapMode == SnapModeMarking.Dual_Snap_Marking)
                        DisplayMarkingRdButton.Text = "Marking";
                    else if (SMIPK.m_SnapMode == SnapModeMarking.Dual_Snap_Unit_Crack)
                        DisplayMarkingRdButton.Text = "Unit Crack";

                    // With inspection settings in use, generic 1st/2nd snap labels replace the
                    // marking and crack labels, and the combo boxes keep only the matching snap
                    // and trigger choices.
                    if (SMMain.IsUseInspectionSetting == true)
                    {
                        DisplayNormalRdButton.Text = "1st Snap";
                        DisplayMarkingRdButton.Text = "2nd Snap";
                        CmbSnap.Items.Remove("Dual Snap Marking");
                        CmbSnap.Items.Remove("Dual Snap Crack");
                        CmbTrigger.Items.Remove("Unit");
                        CmbTrigger.Items.Remove("Marking");
                        CmbTrigger.Items.Remove("Crack");
                    }
                    else
                    {
                        CmbSnap.Items.Remove("Dual Snap");
                        CmbTrigger.Items.Remove("1st Snap");
                        CmbTrigger.Items.Remove("2nd Snap");
                    }

                    // For two customer codes the chip, crack and contamination display buttons are
                    // hidden; for every other code the 1st and 2nd buttons are hidden instead.
                    if (SMMain.CustomerCode == "LANLETOR" || SMMain.CustomerCode == "DALTAVIK")
                    {
                        DisplayChipRdButton.Visible = DisplayCrackRdButton.Visible = DisplayContamRdButton.Visible = false;
                    }
                    else
                    {
                        Display1stRdButton.Visible = Display2ndRdButton.Visible = false;
                    }

                    //Tape Count
                    if (SMMain.CustomerCode == "LORDANIA")
                    {
                        // The tape count label is shown for only one customer code.
                        TapeCountLbl.Visible = true;
                    }
                    else
                    {
                        TapeCountLbl.Visible = false;
                    }

                    //Motorized LED
                    if (SMIPK.IsMotorizeLED == true)
                    {
                        // Step, repeatability and auto-search controls appear only with the
                        // motorized LED.
                        StepManualTSBtn.Visible = true;
                        PreStepLbl.Visible = true;
                        CurStepLbl.Visible = true;
                        RepeatabilityTSBtn.Visible = true;


                        AutoSearchTSBtn.Visible = true;
                        AutoSearchChkBox.Visible = true;
                    }
                    else
                    {
                        StepManualTSBtn.Visible = false;
                        PreStepLbl.Visible = false;
                        CurStepLbl.Visible = false;
                        RepeatabilityTSBtn.Visible = false;


                        AutoSearchTSBtn.Visible = false;
                        AutoSearchChkBox.Visible = false;
                    }

                    //Motorized Lens
                    if (SMIPK.IsMotorizeLED == true && SMMain.MitsubishiMotorizedLED == true)
                    {
                        // The motor move sequence runs on its own thread only when both the
                        // motorized LED and the motor-controlled LED flags are set.
                        Thread motormovethread = new Thread(MotorMoveSequence);
                        motormovethread.Start();
                    }

                    // These flags ask the mark server and the vision info yield display to
                    // refresh.
                    SMIPK.IsUpdateMarkControl = true; //Update Markserver
                    SMMain.IsUpdateVisionInfoYieldControl = true;  //To Update Vision Info              

                    // The update timer is started only after all the state above has been
                    // prepared.
                    UpdateTimer.Enabled = true;

                    // Records the wafer ID present at start-up.
                    m_strCurrentWaferID = SMMain.r_WaferID;

                    //Reset the list of fail category 
                    if (SMIPK.IsManualFailPrio)
                    {
                        // The fail category list is rebuilt from the recipe XML, then the fixed
                        // name list is published as the existing categories.
                        SMIPK.FCList = new List<FailCategories>();
                        RecipeFile.ReadFailCategoriesXML(VisionCode.IPK);
                        SMIPK.FailCategoriesExist = m_sFCExistList;
                    }
                    if (!SMMain.IsUse6YieldChipInfo)
                    {
                        // The six-yield option is forced off when the main setting does not allow
                        // it.
                        SMIPK.IsTurnOn6Yield = false;
                    }
                    //Disable sub ROI settings
                    if (SMIPK.isPreProcessMarking)
                    {
                        // With marking pre-processing, sub-ROI checking is turned off and its
                        // controls are hidden.
                        chbSubROI.Visible = false;
                        SMIPK.IsCheckSubROI = false;
                        btnSubROIs.Visible = false;
                    }
                    //Smooth Edge Settings
                    m_OuterEdgeSettingsForm = new OuterEdgeSettings(VisionCode.IPK, m_VPIPK, m_gRedraw);
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls; the form is then hosted inside a panel that starts
                    // hidden.
                    m_OuterEdgeSettingsForm.TopLevel = false;
                    m_OuterEdgeSettingsForm.AutoScroll = true;
                    m_OuterEdgeSettingsForm.FormBorderStyle = FormBorderStyle.None;
                    pnlOuterEdgeSettings.Visible = false;
                    pnlOuterEdgeSettings.Controls.Add(m_OuterEdgeSettingsForm);
                    // Show makes the embedded form visible within its panel, which stays hidden
                    // until the panel itself is shown.
                    m_OuterEdgeSettingsForm.Show();

                    //Inspection Log
                    m_InspectionLog = new InspectionLog(VisionCode.IPK, m_VPIPK);
                    // The report header is defined once, when the log is created.
                    m_InspectionLog.DefineReportHeader();

                    //CheckCenterChipMeasurement
                    if (SMMain.CustomerCode == "LANLETOR")
                    {
                        // Inner chip depth and length result labels are shown only for one
                        // customer code.
                        lblInnerChipDepth.Visible = lblInnerChipDepthResult.Visible = lblInnerChipLength.Visible = lblInnerChipLengthResult.Visible = true;
                    }
                    else
                    {
                        lblInnerChipDepth.Visible = lblInnerChipDepthResult.Visible = lblInnerChipLength.Visible = lblInnerChipLengthResult.Visible = false;
                    }

                    //ByPassInspection
                    CheckBypassInspection();

                }
            }
            catch (Exception ex)
            {
                // Errors from any step are only logged with the vision code name, and construction
                // still completes.
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + "Form : " + ex.ToString());
            }
        }
    }
}
