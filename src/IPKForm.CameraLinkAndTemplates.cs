/*
 * Connects a CameraLink frame grabber through MultiCam and loads the inspection templates for the
 * in-pocket vision form. SetGrabLinkAOI picks a square window size centred on pixel 2528.
 * LoadMulticam uses that size to configure a triggered snapshot channel and registers
 * MultiCamCallback on it. Each delivered frame reaches ProcessingCallback, which points
 * m_bwGrabLinkImage at the surface under imageMutex, copies the frame into the m_VPIPK buffer
 * chosen by whichever request flag is set, and then clears every flag. LoadTemplate reads the
 * recipe and per-template learn data, and UpdateInspectionTemplate rebuilds
 * SMIPK.InspectionTemplate and the four indicator icons from each template's exist and select
 * flags.
 */
namespace IPK
{
    using Euresys.Open_eVision_1_2;
    using EuresysMultiCam.MultiCam;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using VisionCommon;
    using VisionCommon.Interface;

    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Dispatches on the numeric signal code: code 1 goes to frame processing, code 7 goes to
        /// AcqFailureCallback, and any other code is ignored.
        /// </summary>
        private void MultiCamCallback(ref MC.SIGNALINFO signalInfo)
        {
            switch (signalInfo.Signal)
            {
                case 1:
                    this.ProcessingCallback(signalInfo);
                    break;

                case 7:
                    this.AcqFailureCallback(signalInfo);
                    break;
            }
        }

        /// <summary>
        /// Turns one MultiCam surface into an inspection image. Only one destination is served per
        /// frame. The flags are tested in a fixed order, entry-method snaps before grab flags, and
        /// all of them are cleared afterwards. So if two flags are set for the same frame, only the
        /// first in that order gets the image and the other request is dropped.
        /// </summary>
        private void ProcessingCallback(MC.SIGNALINFO signalInfo)
        {
            // The context is the channel handle that LoadMulticam passed to MC.RegisterCallback,
            // so it can be used directly to read channel parameters.
            uint channelHandle = (uint)((int)signalInfo.Context);
            this.currentSurface = signalInfo.SignalInfo;
            try
            {
                int sizeX;
                MC.GetParam(channelHandle, "ImageSizeX", out sizeX);
                int sizeY;
                MC.GetParam(channelHandle, "ImageSizeY", out sizeY);
                int bufferPitch;
                MC.GetParam(channelHandle, "BufferPitch", out bufferPitch);
                IntPtr surfaceAddress;
                MC.GetParam(this.currentSurface, "SurfaceAddr", out surfaceAddress);
                try
                {
                    // The mutex guards only the creation and re-pointing of m_bwGrabLinkImage; the
                    // copies below run after ReleaseMutex.
                    imageMutex.WaitOne();
                    // Created lazily on the first frame and reused afterwards; each later frame
                    // only re-points it at the new surface.
                    if (this.m_bwGrabLinkImage == null)
                    {
                        this.m_bwGrabLinkImage = new EImageBW8();
                    }
                    // The byte pitch from the channel is multiplied by 8 before it is passed as
                    // the pitch argument. For example, a Y8 line with a BufferPitch of 2560 is
                    // passed as 20480.
                    this.m_bwGrabLinkImage.SetImagePtr(sizeX, sizeY, surfaceAddress, bufferPitch * 8);
                }
                finally
                {
                    // Everything after this runs inside finally. So the copy, the flag reset and
                    // the UI update still happen if SetImagePtr throws, and the exception then
                    // reaches the outer catch.
                    imageMutex.ReleaseMutex();
                    if (this.m_EntryMethodSnapNormal)
                    {
                        // Entry-method snaps copy only when the PUH offset check is on or the
                        // longer-process flag is off. Otherwise the frame stays only in
                        // m_bwGrabLinkImage, although the flags are still cleared below.
                        if (SMIPK.IsCheckPUHOffset || !SMIPK.bIsLongerIPKProcess)
                        {
                            EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain);
                        }
                    }
                    else if (this.m_EntryMethodSnapBump)
                    {
                        if (SMIPK.IsCheckPUHOffset || !SMIPK.bIsLongerIPKProcess)
                        {
                            EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain2nd);
                        }
                    }
                    else if (this.m_EntryMethodSnap5S)
                    {
                        if (SMIPK.IsCheckPUHOffset || !SMIPK.bIsLongerIPKProcess)
                        {
                            EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5S);
                        }
                    }
                    else if (this.m_EntryMethodSnap5STR)
                    {
                        if (SMIPK.IsCheckPUHOffset || !SMIPK.bIsLongerIPKProcess)
                        {
                            EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5STR);
                        }
                    }
                    else if (this.m_EntryMethodSnap5SBL)
                    {
                        if (SMIPK.IsCheckPUHOffset || !SMIPK.bIsLongerIPKProcess)
                        {
                            EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5SBL);
                        }
                    }
                    else if (this.m_GrabNormal)
                    {
                        // Each grab flag clears itself before its copy, and the shared reset below
                        // clears it again.
                        this.m_GrabNormal = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain);
                        // A fixed 100 ms pause follows the normal and dual-snap copies. It runs
                        // inside the callback and delays the flag reset and the IsUpdateUI signal
                        // below.
                        Thread.Sleep(100);
                        SMMain.SendDebugMsg("Grablink Image Width" + this.m_bwGrabLinkImage.Width.ToString() + "  m_VPIPK.bwMain" + this.m_VPIPK.bwMain.Width.ToString());
                    }
                    else if (this.m_GrabDualSnapMarking)
                    {
                        this.m_GrabDualSnapMarking = false;
                        // Marking and crack dual snaps and bump grabs all land in bwMain2nd, so
                        // each new frame for any of them overwrites the previous one.
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain2nd);
                        Thread.Sleep(100);
                    }
                    else if (this.m_GrabDualSnapCrack)
                    {
                        this.m_GrabDualSnapCrack = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain2nd);
                        Thread.Sleep(100);
                    }
                    else if (this.m_GrabBump)
                    {
                        this.m_GrabBump = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain2nd);
                    }
                    else if (this.m_Grab5S)
                    {
                        this.m_Grab5S = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5S);
                    }
                    else if (this.m_Grab5STR)
                    {
                        this.m_Grab5STR = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5STR);
                    }
                    else if (this.m_Grab5SBL)
                    {
                        this.m_Grab5SBL = false;
                        EasyImage.Copy(this.m_bwGrabLinkImage, this.m_VPIPK.bwMain5SBL);
                    }
                    // Runs whether or not any branch matched, so a frame that arrives with no flag
                    // set still stops the grab timer, resets all flags and raises
                    // SMIPK.IsUpdateUI.
                    SMIPK.hptCameraLinkGrab.Stop();
                    this.m_EntryMethodSnapNormal = false;
                    this.m_EntryMethodSnapBump = false;
                    this.m_EntryMethodSnap5S = false;
                    this.m_EntryMethodSnap5STR = false;
                    this.m_EntryMethodSnap5SBL = false;
                    this.m_GrabNormal = false;
                    this.m_GrabDualSnapMarking = false;
                    this.m_GrabDualSnapCrack = false;
                    this.m_GrabBump = false;
                    this.m_Grab5S = false;
                    this.m_Grab5STR = false;
                    this.m_Grab5SBL = false;
                    SMIPK.IsUpdateUI = true;
                }
            }
            catch (EException exception)
            {
                // Open eVision exceptions are only shown in a message box; other exception types
                // are shown and also written to the debug log.
                MessageBox.Show(exception.Message + ".Processing Callback 2", "MultiCam Exception");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + ".Processing Callback", "System Exception");
                SMMain.SendDebugMsg(exception.ToString());
            }
        }

        private void AcqFailureCallback(MC.SIGNALINFO signalInfo)
        {
            uint context = (uint)((int)signalInfo.Context);
        }

        /// <summary>
        /// Seeds the recipe's PocketForEdge folder from a fixed release folder, but only when the
        /// destination folder does not exist yet. An existing but incomplete destination is left
        /// untouched.
        /// </summary>
        public void AutoCreateMissingFile()
        {
            try
            {
                string destinationDirectory = SMPath.Main.RecipePath + SMMain.r_Recipe + @"\InPocket2\PocketForEdge\";
                string sourceDirectory = @"D:\Release\PocketForEdge\";
                if (!System.IO.Directory.Exists(destinationDirectory))
                {
                    // The destination is created before any copying. If a later step fails, the
                    // next call finds the folder and skips seeding altogether.
                    System.IO.Directory.CreateDirectory(destinationDirectory);
                    // Subfolders are recreated first so that every File.Copy target directory
                    // exists. Each path is mapped by replacing the source prefix string with the
                    // destination prefix.
                    string[] directories = System.IO.Directory.GetDirectories(sourceDirectory, "*", System.IO.SearchOption.AllDirectories);
                    foreach (string directory in directories)
                    {
                        System.IO.Directory.CreateDirectory(directory.Replace(sourceDirectory, destinationDirectory));
                    }
                    string[] files = System.IO.Directory.GetFiles(sourceDirectory, "*.*", System.IO.SearchOption.AllDirectories);
                    foreach (string file in files)
                    {
                        // Overwrite is on, so a file with the same name is replaced. Any failure,
                        // such as a missing source folder, is caught below and only logged.
                        System.IO.File.Copy(file, file.Replace(sourceDirectory, destinationDirectory), true);
                    }
                }
            }
            catch (Exception exception)
            {
                SMMain.SendDebugMsg(exception.ToString());
            }
        }

        private void CheckCalibrationFile()
        {
            // Both calibration files are copied from the shared calibration path when the motor is
            // not connected and at least one of the two is missing in the recipe. Both are then
            // overwritten, including one that already existed. No exception is caught here, so a
            // missing source file or recipe Calibration folder throws to the caller.
            if (!SMIPK.IsConnectMotor && (!System.IO.File.Exists(SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.clb") || !System.IO.File.Exists(SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.cal")))
            {
                System.IO.File.Copy(SMPath.Main.CalibrationPath + "In Pocket.clb", SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.clb", true);
                System.IO.File.Copy(SMPath.Main.CalibrationPath + "In Pocket.cal", SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.cal", true);
            }
        }

        private void CheckROIOnOff()
        {
            // A defect type absent from m_sFCExistList removes its entry from the cosmetic ROI
            // list and hides its label. Removal matches the item text exactly, including case, as
            // with "Chip out".
            if (!Enumerable.Contains<string>(this.m_sFCExistList, "ChipIn"))
            {
                this.clbDisplayROICosmetic.Items.Remove("Chip In");
                this.lblChipInROI.Visible = false;
            }
            if (!Enumerable.Contains<string>(this.m_sFCExistList, "ChipOut"))
            {
                this.clbDisplayROICosmetic.Items.Remove("Chip out");
                this.lblChipOutROI.Visible = false;
            }
            if (!Enumerable.Contains<string>(this.m_sFCExistList, "Contam"))
            {
                this.clbDisplayROICosmetic.Items.Remove("Contam");
                this.lblContamROI.Visible = false;
            }
            if (!Enumerable.Contains<string>(this.m_sFCExistList, "Crack"))
            {
                this.clbDisplayROICosmetic.Items.Remove("Crack");
                this.lblCrackROI.Visible = false;
            }
            if (!Enumerable.Contains<string>(this.m_sFCExistList, "Marking"))
            {
                // When marking is absent, the whole mark ROI list and both marking labels are
                // hidden rather than individual items being removed.
                this.clbDisplayROIMark.Visible = false;
                this.lblMarkCompROI.Visible = false;
                this.lblExtraMarkROI.Visible = false;
            }
            // Controls.Find searches all nested controls by name. When no control with that name
            // exists, the "Mark Comp." item is dropped from the mark list.
            Control[] controlArray = this.Controls.Find("chbIsCheckMarkingComp", true);
            if ((controlArray == null) || (controlArray.Length == 0))
            {
                this.clbDisplayROIMark.Items.Remove("Mark Comp.");
            }
        }

        private void GetCameraModel()
        {
        }

        /// <summary>
        /// Opens the driver and builds a triggered snapshot channel, in this order. First the
        /// camera file and trigger settings are applied. Then the sensor's original resolution is
        /// read, and only after that is GrabWindow switched to MAN. For a sensor other than 2560 by
        /// 2560, the window size comes from SMIPK.ROIWidth and ROIHeight, so SetGrabLinkAOI must
        /// have run first.
        /// </summary>
        private void LoadMulticam()
        {
            try
            {
                MC.OpenDriver();
                MC.SetParam(0x20000000, "ErrorLog", "error.log");
                MC.Create("CHANNEL", ref this.channel);
                MC.SetParam(this.channel, "DriverIndex", 0);
                MC.SetParam(this.channel, "Connector", "M");
                MC.SetParam(this.channel, "CamFile", "Camera");
                MC.SetParam(this.channel, "ColorFormat", "Y8");
                MC.SetParam(this.channel, "ImageFlipX", "ON");
                MC.SetParam(this.channel, "AcquisitionMode", "SNAPSHOT");
                MC.SetParam(this.channel, "TrigMode", "COMBINED");
                MC.SetParam(this.channel, "NextTrigMode", "COMBINED");
                MC.SetParam(this.channel, "TrigLine", "NOM");
                MC.SetParam(this.channel, "TrigEdge", "GOHIGH");
                MC.SetParam(this.channel, "TrigFilter", "ON");
                MC.SetParam(this.channel, "TrigCtl", "ISO");
                MC.SetParam(this.channel, "SeqLength_Fr", -1);
                MC.GetParam(this.channel, "ImageSizeX", out SMIPK.m_CameralinkOriginalResolutionX);
                MC.GetParam(this.channel, "ImageSizeY", out SMIPK.m_CameralinkOriginalResolutionY);
                MC.SetParam(this.channel, "GrabWindow", "MAN");
                // 0x0a00 is 2560, so a 2560 by 2560 sensor is grabbed at full size. Any other
                // resolution uses the ROI size from SetGrabLinkAOI passed as a double, for example
                // 1382.4884 for mm_1_15_20x.
                if ((SMIPK.m_CameralinkOriginalResolutionX == 0x0a00) && (SMIPK.m_CameralinkOriginalResolutionY == 0x0a00))
                {
                    MC.SetParam(this.channel, "WindowX_Px", 0xa00);
                    MC.SetParam(this.channel, "WindowY_Ln", 0xa00);
                }
                else
                {
                    MC.SetParam(this.channel, "WindowX_Px", (double)SMIPK.ROIWidth);
                    MC.SetParam(this.channel, "WindowY_Ln", (double)SMIPK.ROIHeight);
                }
                SMMain.SendDebugMsg("ResolutionX =" + SMIPK.m_CameralinkOriginalResolutionX.ToString() + ". ResolutionY =" + SMIPK.m_CameralinkOriginalResolutionY.ToString());
                // Offsets are fixed at zero, so the window starts at the sensor's top-left corner;
                // the ROIX and ROIY values from SetGrabLinkAOI are not applied here.
                MC.SetParam(this.channel, "OffsetX_Px", 0);
                MC.SetParam(this.channel, "OffsetY_Ln", 0);
                // The delegate is stored in a field so it stays referenced while the native driver
                // holds the callback. The channel handle is passed as context, which matches the
                // cast in ProcessingCallback.
                this.multiCamCallback = new MC.CALLBACK(this.MultiCamCallback);
                MC.RegisterCallback(this.channel, this.multiCamCallback, this.channel);
                MC.SetParam(this.channel, 0x60001, "ON");
                MC.SetParam(this.channel, 0x60007, "ON");
                // The channel is moved to READY, then set to ACTIVE only if the state read back is
                // not already ACTIVE.
                MC.SetParam(this.channel, "ChannelState", "READY");
                MC.GetParam(this.channel, "ChannelState", out string s);
                if (s != "ACTIVE")
                {
                    MC.SetParam(this.channel, "ChannelState", "ACTIVE");
                }
                // The final image size is read after activation and logged next to the original
                // resolution.
                MC.GetParam(this.channel, "ImageSizeX", out this.m_CameralinkImageWidth);
                MC.GetParam(this.channel, "ImageSizeY", out this.m_CameralinkImageLength);
                SMMain.SendDebugMsg("m_CameralinkImageWidth =" + this.m_CameralinkImageWidth.ToString() + ". m_CameralinkImageLength =" + this.m_CameralinkImageLength.ToString());
                SMMain.SendDebugMsg("m_CameralinkOriginalResolutionX =" + SMIPK.m_CameralinkOriginalResolutionX.ToString() + ". m_CameralinkOriginalResolutionY =" + SMIPK.m_CameralinkOriginalResolutionY.ToString());
                // When the original width is 2560, the stored image size is forced to 2560 by
                // 2560, whatever the read-back returned.
                if (SMIPK.m_CameralinkOriginalResolutionX == 0x0a00)
                {
                    this.m_CameralinkImageWidth = 0xa00;
                    this.m_CameralinkImageLength = 0xa00;
                }
                MC.GetParam(this.channel, "ExposeMin_us", out this.m_Exposure_Min);
                MC.GetParam(this.channel, "ExposeMax_us", out this.m_Exposure_Max);
            }
            catch (EException exception)
            {
                // An Open eVision exception closes the form. Other exception types are not caught
                // here and propagate to the caller.
                MessageBox.Show(string.Concat(new object[] { exception.Message, "LoadMulticam" }), "MultiCam Exception");
                base.Close();
            }
        }

        private void LoadTemplate()
        {
            // The recipe XML and the default tolerance files are read before the per-template
            // loop. The OCR model is loaded only if its file exists.
            RecipeFile.ReadMarkRecipeXML(VisionCode.InPocket);
            RecipeFile.ReadMarkingCharDefaultTolerance(VisionCode.InPocket);
            RecipeFile.ReadMarkingTextDefaultTolerance(VisionCode.InPocket);
            RecipeFile.ReadTemplateRecipeXML(VisionCode.InPocket);
            RecipeFile.ReadInnerAverage(VisionCode.InPocket, ref SMIPK.Template);
            if (System.IO.File.Exists(SMPath.IPK.Marking.ModelOCR()))
            {
                this.m_VPIPK.OCRModel.Load(SMPath.IPK.Marking.ModelOCR());
            }
            // Only templates marked as existing are loaded. An EException from a missing file
            // stops that template's remaining loads and reports it with a 1-based number (index 2
            // shows "Template 3"), and the loop moves on to the next template. Any other exception
            // type aborts the whole method before the refresh below.
            for (int i = 0; i < SMIPK.TemplateCount; i++)
            {
                if (SMIPK.Template[i].IsTemplateExist)
                {
                    try
                    {
                        SMIPK.Template[i].LoadTemplateMatcher(SMPath.IPK.Test.LearnMCH(i));
                        // The pattern finder is loaded only when the license includes EasyFind and
                        // the finder is enabled.
                        if (SMMain.IsLicenseContainEasyFind && SMMain.EnableFinder)
                        {
                            SMIPK.Template[i].LoadPatternFinder(SMPath.IPK.Test.LearnFND(i));
                        }
                        SMIPK.Template[i].LoadSubROI(this.m_VPIPK.bwMain, SMPath.IPK.Test.SubROIFolder(i));
                        SMIPK.Template[i].LoadRectGauge(SMPath.IPK.Test.RectGaugeEGC(i));
                        SMIPK.Template[i].LoadLearnImage(SMPath.IPK.Test.LearnBMP(i), false);
                        // Index 4 skips the marking model, the mark gauge and the orientation
                        // matcher; every other index loads them.
                        if (i != 4)
                        {
                            SMIPK.Template[i].LoadMarking(SMPath.IPK.Marking.ModelOCV(i));
                            SMIPK.Template[i].LoadMarkRectGauge(SMPath.IPK.Marking.RectGaugeEGC(i));
                            SMIPK.Template[i].LoadOrientationMatcherFinder(SMPath.IPK.Marking.OrientationMCH(i));
                        }
                    }
                    catch (EException exception)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Template " + (i + 1).ToString() + " missing some files. Please re-learn");
                        SMMain.SendDebugMsg(exception.ToString());
                    }
                }
            }
            // RefreshTemplate only raises a flag. UpdateInspectionTemplate then rebuilds the
            // active template list from the freshly loaded flags.
            this.RefreshTemplate();
            this.UpdateInspectionTemplate();
        }

        /// <summary>
        /// Each FOV mode maps to a fixed square ROI size centred on pixel 2528, which is half of
        /// 5056, in both axes. For example, mm_1_15_20x gives ROIX = 2528 - 1382.4884 / 2 =
        /// 1836.7558. An unrecognised mode is reset to mm_1_33_4x and gets that mode's size.
        /// </summary>
        public void SetGrabLinkAOI()
        {
            switch (SMIPK.m_FOVMode)
            {
                case FOVMode.mm_1_15_20x:
                    SMIPK.ROIWidth = 1382.4884f;
                    SMIPK.ROIHeight = 1382.4884f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_15_15x:
                    SMIPK.ROIWidth = 1843.3179f;
                    SMIPK.ROIHeight = 1843.3179f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_15_10x:
                    SMIPK.ROIWidth = 2304.1475f;
                    SMIPK.ROIHeight = 2304.1475f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_15_7A5x:
                    SMIPK.ROIWidth = 2560f;
                    SMIPK.ROIHeight = 2560f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_10x:
                    SMIPK.ROIWidth = 2764.9768f;
                    SMIPK.ROIHeight = 2764.9768f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_7A5x:
                    SMIPK.ROIWidth = 3225.8064f;
                    SMIPK.ROIHeight = 3225.8064f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_6x:
                    SMIPK.ROIWidth = 3686.6357f;
                    SMIPK.ROIHeight = 3686.6357f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_5x:
                    SMIPK.ROIWidth = 4147.4653f;
                    SMIPK.ROIHeight = 4147.4653f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_4A_2x:
                    SMIPK.ROIWidth = 4608.295f;
                    SMIPK.ROIHeight = 4608.295f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                case FOVMode.mm_1_33_4x:
                    SMIPK.ROIWidth = 5069.124f;
                    SMIPK.ROIHeight = 5069.124f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;

                default:
                    SMIPK.m_FOVMode = FOVMode.mm_1_33_4x;
                    SMIPK.ROIWidth = 5069.124f;
                    SMIPK.ROIHeight = 5069.124f;
                    SMIPK.ROIX = 2528f - (SMIPK.ROIWidth / 2f);
                    SMIPK.ROIY = 2528f - (SMIPK.ROIHeight / 2f);
                    break;
            }
            // Sizes of 5056 or more are clamped to 5056. This runs after ROIX and ROIY are set, so
            // for mm_1_33_4x the width becomes 5056 while ROIX keeps 2528 - 2534.562 = -6.562.
            if ((SMIPK.ROIWidth >= 5056f) || (SMIPK.ROIHeight >= 5056f))
            {
                SMIPK.ROIWidth = 5056f;
                SMIPK.ROIHeight = 5056f;
            }
        }

        /// <summary>
        /// Switches the view to the single large picture box and hides the four template boxes and
        /// their labels. An image larger than the box in either dimension is shown with Zoom; a
        /// smaller one is centred at native size. A null image leaves the box as it was and only
        /// posts a status message.
        /// </summary>
        private void SetPictureBoxSizeMode(Image m_Image)
        {
            this.TrainDieT1PicBox.Visible = false;
            this.TrainDieT2PicBox.Visible = false;
            this.TrainDieT3PicBox.Visible = false;
            this.TrainDieT4PicBox.Visible = false;
            this.label73.Visible = false;
            this.label74.Visible = false;
            this.label75.Visible = false;
            this.label76.Visible = false;
            this.TrainDiePicBox.Visible = true;
            if (m_Image != null)
            {
                if ((m_Image.Width > this.TrainDiePicBox.Width) || (m_Image.Height > this.TrainDiePicBox.Height))
                {
                    this.TrainDiePicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDiePicBox.Image = m_Image;
                }
                else
                {
                    this.TrainDiePicBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.TrainDiePicBox.Image = m_Image;
                }
            }
            else
            {
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Template Image");
            }
        }

        /// <summary>
        /// Switches the view to the four template boxes and hides the single box. Each box shows
        /// its learn image only when that image is loaded and the template is selected; otherwise
        /// it shows the not-selected placeholder. The failure message is posted only for a null
        /// image, not for an unselected template. Any exception, such as fewer than four templates,
        /// is logged to the debug output and the exception log.
        /// </summary>
        private void SetTemplatePictureBox()
        {
            try
            {
                this.TrainDieT1PicBox.Visible = true;
                this.TrainDieT2PicBox.Visible = true;
                this.TrainDieT3PicBox.Visible = true;
                this.TrainDieT4PicBox.Visible = true;
                this.label73.Visible = true;
                this.label74.Visible = true;
                this.label75.Visible = true;
                this.label76.Visible = true;
                this.TrainDiePicBox.Visible = false;
                if ((SMIPK.Template[0].LearnImage != null) && SMIPK.Template[0].IsTemplateSelect)
                {
                    this.TrainDieT1PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT1PicBox.Image = SMIPK.Template[0].LearnImage;
                }
                else
                {
                    if (SMIPK.Template[0].LearnImage == null)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Image");
                    }
                    this.TrainDieT1PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT1PicBox.Image = Properties.Resources.Template_not_selected;
                }
                if ((SMIPK.Template[1].LearnImage != null) && SMIPK.Template[1].IsTemplateSelect)
                {
                    this.TrainDieT2PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT2PicBox.Image = SMIPK.Template[1].LearnImage;
                }
                else
                {
                    if (SMIPK.Template[1].LearnImage == null)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Image");
                    }
                    this.TrainDieT2PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT2PicBox.Image = Properties.Resources.Template_not_selected;
                }
                if ((SMIPK.Template[2].LearnImage != null) && SMIPK.Template[2].IsTemplateSelect)
                {
                    this.TrainDieT3PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT3PicBox.Image = SMIPK.Template[2].LearnImage;
                }
                else
                {
                    if (SMIPK.Template[2].LearnImage == null)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Image");
                    }
                    this.TrainDieT3PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT3PicBox.Image = Properties.Resources.Template_not_selected;
                }
                if ((SMIPK.Template[3].LearnImage != null) && SMIPK.Template[3].IsTemplateSelect)
                {
                    this.TrainDieT4PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT4PicBox.Image = SMIPK.Template[3].LearnImage;
                }
                else
                {
                    if (SMIPK.Template[3].LearnImage == null)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Image");
                    }
                    this.TrainDieT4PicBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.TrainDieT4PicBox.Image = Properties.Resources.Template_not_selected;
                }
            }
            catch (Exception exception)
            {
                SMMain.SendDebugMsg("Exception : " + exception.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", exception.ToString());
            }
        }

        private void RefreshEmptyPocket()
        {
            // Only sets the flag; nothing is redrawn in this method.
            this.IsRefreshEmptyPocket = true;
        }

        private void RefreshTemplate()
        {
            // Only sets the flag; nothing is redrawn in this method.
            this.IsRefreshTemplate = true;
        }

        /// <summary>
        /// Rebuilds SMIPK.InspectionTemplate in index order from every template that both exists
        /// and is selected. For example, with templates 0 and 2 active the list becomes [0, 2]:
        /// indicators 1 and 3 get icon 0, and indicators 0 and 2 get icon 1. Indices above 3 can
        /// join the list but have no indicator.
        /// </summary>
        private void UpdateInspectionTemplate()
        {
            SMIPK.InspectionTemplate.Clear();
            for (int i = 0; i < SMIPK.TemplateCount; i++)
            {
                if (SMIPK.Template[i].IsTemplateExist && SMIPK.Template[i].IsTemplateSelect)
                {
                    SMIPK.InspectionTemplate.Add(i);
                    switch (i)
                    {
                        case 0:
                            this.pbTemplate1Indicator.Image = this.ImageListTree.Images[1];
                            break;

                        case 1:
                            this.pbTemplate2Indicator.Image = this.ImageListTree.Images[1];
                            break;

                        case 2:
                            this.pbTemplate3Indicator.Image = this.ImageListTree.Images[1];
                            break;

                        case 3:
                            this.pbTemplate4Indicator.Image = this.ImageListTree.Images[1];
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            this.pbTemplate1Indicator.Image = this.ImageListTree.Images[0];
                            break;

                        case 1:
                            this.pbTemplate2Indicator.Image = this.ImageListTree.Images[0];
                            break;

                        case 2:
                            this.pbTemplate3Indicator.Image = this.ImageListTree.Images[0];
                            break;

                        case 3:
                            this.pbTemplate4Indicator.Image = this.ImageListTree.Images[0];
                            break;
                    }
                }
            }
            // When no template qualifies, index 0 is added so the inspection list is never empty,
            // even if template 0 does not exist, and a failure status is posted.
            if (SMIPK.InspectionTemplate.Count == 0)
            {
                SMIPK.InspectionTemplate.Add(0);
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Load Template");
            }
        }
    }
}
