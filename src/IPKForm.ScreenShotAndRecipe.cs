/*
 * Handles several jobs for the in-pocket vision form, all working on state shared through SMIPK,
 * SMMain and the m_VPIPK image processor. ScreenShot_MISC redraws the current image and then
 * copies the primary screen into a bitmap. BypassResult passes a unit without inspecting it: it
 * drops the Ready output, saves the snapped images, updates the pass counters and raises Ready
 * again in a finally block. CentralizedSettings copies the selected template's thresholds to every
 * template and writes the template recipe. UpdateRecipe reloads recipe data and, after a
 * resolution change, resizes buffers and rescales ROIs from the previous resolution.
 * RedrawPicBox_MouseDown maps clicks to image coordinates for ROI and gauge hit-testing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VisionCommon;
using VisionCommon.Interface;
using SRMControl;
using System.Runtime.InteropServices;
using Euresys.Open_eVision_1_2;
using System.Drawing.Imaging;
using System.IO;


namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region - "ScreenShot" -

        /// <summary>
        /// Refreshes the picture box with the current image, then captures the whole primary screen
        /// into ImageScreenShot. The redraw runs first so the copied pixels show the current frame
        /// and overlays.
        /// </summary>
        private void ScreenShot_MISC()
        {
            // A rotated image is drawn from the first snap, and match info is drawn only in the
            // non-rotated branch.
            if (m_VPIPK.IsRotateImg)
            {
                m_VPIPK.Redraw1stSnap(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
            else
            {
                m_VPIPK.Redraw(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);   //Just need to display image
                m_VPIPK.RedrawMatchInfo(m_gRedraw);
            }

            // The previous bitmap is disposed before it is replaced, so each call holds only one
            // screen-sized GDI bitmap.
            if (ImageScreenShot != null) ImageScreenShot.Dispose();
            // The bitmap is sized to the primary screen's bounds, and the copy starts at 0,0, so
            // any other monitors are left out of the capture.
            ImageScreenShot = new System.Drawing.Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, PixelFormat.Format24bppRgb);
            Graphics gScreenShot = Graphics.FromImage(ImageScreenShot);
            gScreenShot.CopyFromScreen(0, 0, 0, 0, ImageScreenShot.Size); //Copy all no hide module form from monitor screen to memory
            gScreenShot.Dispose();
            // The shared flag is reset once ImageScreenShot holds a new capture.
            SMIPK.CapturedScreenShot = false;
        }

        #endregion

        #region "Bypass Result"

        /// <summary>
        /// Counts the current unit as a pass without inspecting it. Ready is held at 0 while images
        /// are saved and counters change. The finally block sets it back to 1 even when an
        /// exception occurs.
        /// </summary>
        private void BypassResult()
        {
            try
            {
                // In both configurations the output is written through IO when IsUseNewIOThread is
                // set, and through DigitalInputOutput otherwise.
                if (SMMain.IsStandaloneIPK)
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                }
                else
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                }

                // Both bypass folders are created if they are missing, so the Save calls below do
                // not fail on a fresh recipe or machine. The folder strings are joined directly to
                // the file name, so any separator has to come from the folder value itself.
                if (!System.IO.Directory.Exists(VisionCommon.SMPath.IPK.Image.Bypass1stFolder()))
                    System.IO.Directory.CreateDirectory(VisionCommon.SMPath.IPK.Image.Bypass1stFolder());

                if (!System.IO.Directory.Exists(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder()))
                    System.IO.Directory.CreateDirectory(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder());

                // Topside saves only bwMain. Topside_Marking and Topside_Crack also save bwMain2nd
                // to the second folder with a suffix. For example, with file name "U1",
                // IsSavePassBMP false and Topside_Crack, the files are "U1.jpg" and
                // "U1_UnitCrack.jpg". Any other mode saves nothing but is still counted.
                switch (SMIPK.m_SnapMode)
                {
                    case SnapModeMarking.Topside:
                        if (SMMain.IsSavePassBMP)
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".bmp");
                        else
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".jpg");

                        break;
                    case SnapModeMarking.Topside_Marking:

                        if (SMMain.IsSavePassBMP)
                        {
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".bmp");
                            m_VPIPK.bwMain2nd.Save(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder() + SMIPK.ProductionImageFileName + "_Marking.bmp");
                        }
                        else
                        {
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".jpg");
                            m_VPIPK.bwMain2nd.Save(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder() + SMIPK.ProductionImageFileName + "_Marking.jpg");
                        }

                        break;
                    case SnapModeMarking.Topside_Crack:

                        if (SMMain.IsSavePassBMP)
                        {
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".bmp");
                            m_VPIPK.bwMain2nd.Save(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder() + SMIPK.ProductionImageFileName + "_UnitCrack.bmp");
                        }
                        else
                        {
                            m_VPIPK.bwMain.Save(VisionCommon.SMPath.IPK.Image.Bypass1stFolder() + SMIPK.ProductionImageFileName + ".jpg");
                            m_VPIPK.bwMain2nd.Save(VisionCommon.SMPath.IPK.Image.Bypass2ndFolder() + SMIPK.ProductionImageFileName + "_UnitCrack.jpg");
                        }
                        break;

                }

                // The counters and results change only after every save succeeds. If a save
                // throws, control goes straight to the catch block and the unit is not counted as
                // a pass.
                DecreaseYieldCounter();
                SMIPK.PassCounter ++;
                SMIPK.PreviousUnitResult = VisionCategory.Pass;
                SMIPK.CurrentDieResult = VisionCategory.Pass;

            }
            catch (Exception Err)
            {
                // The exception is logged and sent as a debug message but not rethrown. The caller
                // cannot tell that the bypass failed, apart from the counters staying unchanged.
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", Err.ToString());
                SMMain.SendDebugMsg("Exception : " + Err.ToString());
            }
            finally
            {
                // Runs on both the success and the exception paths, so the handler is always told
                // it is ready again.
                if (SMMain.IsStandaloneIPK)
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                }
                else
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                }
            }
        }
        #endregion

        #region "Centralized Setting"

        /// <summary>
        /// Makes every template use the inspection settings of the currently selected template
        /// (SMIPK.TemplateNo), then writes the template recipe once. The loop covers indices 0 to
        /// TemplateCount-1, including the selected index, which is assigned to itself. Template
        /// fields not listed here keep their own values.
        /// </summary>
        private void CentralizedSettings()
        {
            for (int i = 0; i < SMIPK.TemplateCount; i++)
            {
                SMIPK.Template[i].CrackValue = SMIPK.Template[SMIPK.TemplateNo].CrackValue;
                SMIPK.Template[i].ContamValue = SMIPK.Template[SMIPK.TemplateNo].ContamValue;
                SMIPK.Template[i].ContamPctgValue = SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue;
                SMIPK.Template[i].AdhesiveValue = SMIPK.Template[SMIPK.TemplateNo].AdhesiveValue;
                SMIPK.Template[i].ChipInThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
                SMIPK.Template[i].CrackThreshold = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;
                
                SMIPK.Template[i].MinChipAreaValue = SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue;
                SMIPK.Template[i].MinChipWidthValue = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue;
                SMIPK.Template[i].MinChipLengthValue = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue;
                SMIPK.Template[i].MinChipAccumValue = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue;
                SMIPK.Template[i].MinChipAccumDepthValue = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumDepthValue;
                SMIPK.Template[i].MinChipAccumCompValue = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumCompValue;
                SMIPK.Template[i].ChipOutThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipOutThreshold;
                SMIPK.Template[i].ContamThreshold = SMIPK.Template[SMIPK.TemplateNo].ContamThreshold;
                SMIPK.Template[i].PixelSensitivity = SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;
                SMIPK.Template[i].MinChipWidthValue_A = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A;
                SMIPK.Template[i].MinChipWidthValue_B = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B;
                SMIPK.Template[i].MinChipWidthValue_C = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C;
                SMIPK.Template[i].MinChipLengthValue_A = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A;
                SMIPK.Template[i].MinChipLengthValue_B = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B;
                SMIPK.Template[i].MinChipLengthValue_C = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C;

                SMIPK.Template[i].MarkingThreshold = SMIPK.Template[SMIPK.TemplateNo].MarkingThreshold;
                SMIPK.Template[i].ExtraMarkMinArea = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinArea;
                SMIPK.Template[i].ExtraMarkTolerance = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkTolerance;
                SMIPK.Template[i].ExtraMarkThreshold = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkThreshold;

                SMIPK.Template[i].IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
            }

            // Written after the loop, so the file contains all the copied values in a single
            // write.
            RecipeFile.WriteTemplateRecipeXML(VisionCode.IPK);
        }

        #endregion

        #region - "UpdateRecipe" -

        /// <summary>
        /// Refreshes the form after a recipe load or change. The learn process, camera settings and
        /// template image backup come first, then calibration, setting mode and the empty-pocket
        /// matcher, and the resolution change is applied last.
        /// </summary>
        public void UpdateRecipe()
        {
            UpdateLearnProcess();
            ReloadCameraSettings();
            BackupTemplateImage();

            // Calibration is reloaded only when a motor is connected. If the load fails, the error
            // is only reported and the label keeps its previous text.
            if (SMIPK.IsConnectMotor)
            {
                try
                {
                    m_VPIPK.Calibration.LoadCalibration(VisionCommon.SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.clb");
                    // Pixel sizes are shown with four decimals, so 12.5 is displayed as "12.5000
                    // μm".
                    CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm" + "\n\r" + "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                }
                catch (System.Exception Err)
                {
                    SMMain.SendDebugMsg("Exception : " + Err.ToString());
                }
            }

            if (SMIPK.IsSettingMode) { SetSettingMode(); }

            // The empty-pocket matcher is reloaded on every call, not only when the resolution
            // changes.
            m_EmptyMatcher.Load(SMPath.IPK.EmptyPocket.EmptyMCH());

            // The flag is cleared before any work is done, so a failed or thrown resolution change
            // is not retried on the next call.
            if (SMIPK.isResolutionChange)
            {
                SMIPK.isResolutionChange = false;
                m_VPIPK.m_CameraResolutionWidth = m_VPIPK.m_CameraResolutionHeight = SMIPK.CameraResolutionWidth;
                try
                {
                    IsSetAOIPass = false;
                    if (m_CurrentCamera != null)
                    {
                        // Centers the new AOI inside the default sensor area. For example, a
                        // default of 2048 and a new size of 1024 give an offset of (2048-1024)/2 =
                        // 512.
                        m_OffsetX = (uint)((SMIPK.DefaultCameraResolutionWidth - SMIPK.CameraResolutionWidth) / 2);
                        m_OffsetY = (uint)((SMIPK.DefaultCameraResolutionHeight - SMIPK.CameraResolutionHeight) / 2);
                        // IsSetAOIPass stays false when no camera is present or the camera rejects
                        // the AOI, which leads to the revert branch below. The SDK buffer is
                        // rebuilt only after the camera accepts the new size.
                        if (m_CurrentCamera.SetAOI(m_OffsetX, m_OffsetY, (uint)SMIPK.CameraResolutionWidth, (uint)SMIPK.CameraResolutionHeight))
                        {
                            IsSetAOIPass = true;
                            m_bwMainSDK.Dispose();
                            m_bwMainSDK = new EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        }
                    }

                    if (IsSetAOIPass)
                    {
                        // The log takes its "from" value from tempCameraResolutionWidth, which
                        // still holds the previous resolution at this point.
                        if (SMIPK.CameraResolutionHeight != m_nCameraResolution)
                        {
                            ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Camera Resolution changed from " + SMIPK.tempCameraResolutionWidth.ToString() + " to " + SMIPK.CameraResolutionHeight.ToString());
                        }

                        // The main images are recreated and the work images resized, so every
                        // buffer used by inspection matches the new frame size.
                        m_VPIPK.bwMain.Dispose();
                        m_VPIPK.bwMain = new EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwMain2nd.Dispose();
                        m_VPIPK.bwMain2nd = new EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwRotated.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwRotated2nd.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwCalibration.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwContam_Thresholding.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwAdhesive.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwExtraMark.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        m_VPIPK.bwBinary.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                        #region - "Grab Link" -

                        // The grab-link buffer exists only for camera-link setups, so it is
                        // resized only in those setups.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            m_bwGrabLinkImage.Dispose();
                            m_bwGrabLinkImage = new EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        }

                        #endregion

                        // ROI positions are scaled by the ratio of the new height to the previous
                        // height, for both X and Y. For example, from 1024 to 512, OrgX 400
                        // becomes ceil(400/1024*512) = 200. The crosshair ROI is always placed at
                        // 19 by 19.
                        nTempOrgX = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgX / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                        nTempOrgY = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgY / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                        m_VPIPK.CrosshairROI.SetPlacement(nTempOrgX, nTempOrgY, 19, 19);

                        // The crosshair point is truncated rather than rounded up. It is logged
                        // before it is assigned, so the log shows both the old and the new value.
                        pfTemp.X = (int)(m_VPIPK.CrosshairPoint.X / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                        pfTemp.Y = (int)(m_VPIPK.CrosshairPoint.Y / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                        ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Crosshair X From " + m_VPIPK.CrosshairPoint.X.ToString() + " To " + pfTemp.X.ToString() + ", Crosshair Y From " + m_VPIPK.CrosshairPoint.Y.ToString() + " To " + pfTemp.Y.ToString());
                        m_VPIPK.CrosshairPoint = pfTemp;

                        // Persisted so the rescaled crosshair position is kept across restarts.
                        RegistryFile.WriteRegistryInt("IPK", "CrosshairX", Convert.ToInt32(m_VPIPK.CrosshairPoint.X));
                        RegistryFile.WriteRegistryInt("IPK", "CrosshairY", Convert.ToInt32(m_VPIPK.CrosshairPoint.Y));

                        // If the search ROI no longer fits, it is first set to the full frame and
                        // then scaled by the same ratio. For example, from 1024 to 512, it becomes
                        // 512 by 512 at 0,0 and then 256 by 256.
                        if (m_VPIPK.SearchROI.OrgX + m_VPIPK.SearchROI.Width > SMIPK.CameraResolutionWidth ||
                            m_VPIPK.SearchROI.OrgY + m_VPIPK.SearchROI.Height > SMIPK.CameraResolutionHeight)
                        {
                            m_VPIPK.SearchROI.SetPlacement(0, 0, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                            nTempOrgX = (int)(m_VPIPK.SearchROI.OrgX / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                            nTempOrgY = (int)(m_VPIPK.SearchROI.OrgY / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                            nTempWidth = (int)(m_VPIPK.SearchROI.Width / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                            nTempHeight = (int)(m_VPIPK.SearchROI.Height / (float)(SMIPK.tempCameraResolutionHeight) * SMIPK.CameraResolutionHeight);
                            m_VPIPK.SearchROI.SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);

                            // The placement is formatted as "x,y,w,h" and parsed back into the
                            // SMIPK fields before the vision recipe is written. The same string is
                            // also sent as a status message.
                            StrPocketROI = m_VPIPK.SearchROI.OrgX.ToString() + "," + m_VPIPK.SearchROI.OrgY.ToString() + "," + m_VPIPK.SearchROI.Width.ToString() + "," + m_VPIPK.SearchROI.Height.ToString();
                            StringArray = StrPocketROI.Split(',');
                            SMIPK.SearchROIOriX = Convert.ToInt32(StringArray[0]);
                            SMIPK.SearchROIOriY = Convert.ToInt32(StringArray[1]);
                            SMIPK.SearchROIWidth = Convert.ToInt32(StringArray[2]);
                            SMIPK.SearchROIHeight = Convert.ToInt32(StringArray[3]);


                            RecipeFile.WriteVisionRecipeXML();
                            SMMain.SendStatusMsg(StrPocketROI);
                        }

                        // The drawing surface is rebuilt for the new resolution. The zoom equals
                        // the picture box size divided by the image size, for example 640/512 =
                        // 1.25, and ScaleTransform lets later drawing use image coordinates.
                        if (m_gRedraw != null) m_gRedraw.Dispose();
                        m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                        m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        SMIPK.DisplayZoomScaleX = (float)RedrawPicBox.Width / SMIPK.CameraResolutionWidth;
                        SMIPK.DisplayZoomScaleY = (float)RedrawPicBox.Height / SMIPK.CameraResolutionHeight;
                        SMIPK.AllVisionZoomScale = (float)SMMain.AllVisionPicBoxWidth / SMIPK.CameraResolutionWidth;
                        m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                        fZoomPlus = m_DisplayZoomScale = SMIPK.DisplayZoomScaleX;
                        // Grab runs before Redraw so the display shows a frame at the new size.
                        Grab();
                        Redraw();

                        // If the ROI is still out of bounds, it is centered at half the frame
                        // size. For example, 512 gives 128,128,256,256.
                        if (m_VPIPK.SearchROI.OrgX + m_VPIPK.SearchROI.Width > SMIPK.CameraResolutionWidth ||
                            m_VPIPK.SearchROI.OrgY + m_VPIPK.SearchROI.Height > SMIPK.CameraResolutionHeight)
                        {
                            m_VPIPK.SearchROI.SetPlacement((int)(0.25 * SMIPK.CameraResolutionWidth), (int)(0.25 * SMIPK.CameraResolutionHeight), (int)(0.5 * SMIPK.CameraResolutionWidth), (int)(0.5 * SMIPK.CameraResolutionHeight));
                        }
                        AttachROI();
                        // The temp values are updated last, so the next resolution change scales
                        // from this resolution. On failure they are instead used to revert the
                        // requested values.
                        SMIPK.tempCameraResolutionHeight = SMIPK.CameraResolutionHeight;
                        SMIPK.tempCameraResolutionWidth = SMIPK.CameraResolutionWidth;
                        SMIPK.IsUpdateAllVisionHandler = true;
                    }
                    else
                    {
                        // The camera is left as it was, and the requested resolution is rolled
                        // back to the last one that was applied.
                        MessageBox.Show("Set Resolution Fail.");
                        SMIPK.CameraResolutionWidth = SMIPK.tempCameraResolutionWidth;
                        SMIPK.CameraResolutionHeight = SMIPK.tempCameraResolutionHeight;
                    }
                }
                catch (System.Exception Err)
                {
                    // The resolution flag was cleared earlier, so an exception here leaves
                    // whatever buffers were already resized in place.
                    VisionCommon.SMMain.SendDebugMsg("Exception : " + Err.ToString());
                    ExceptionLog.Append(SMIPK.VisionCodeName + "Form", Err.ToString());
                }
            }
        }
        #endregion


        #region "RedrawPicBox_MouseDown"

        /// <summary>
        /// This event to capture the x and y coordinate of mouse click
        /// </summary>
        private void RedrawPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The click is converted from display pixels to image pixels by dividing by the zoom.
            // For example, e.X 500 at a zoom of 1.25 gives 400. This stored point is used by every
            // hit test below and by drag start.
            m_ClickPoint = new Point(Convert.ToInt32(e.X / SMIPK.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMIPK.DisplayZoomScaleY));
            // In production mode the click point is stored but no ROI, gauge or drag state
            // changes.
            if (!SMMain.IsProductionMode)
            {
                // Only one of the zoom ROI and search ROI is hit-tested, chosen by the checked
                // radio button and only in setup mode.
                if ((e.Button == MouseButtons.Left) && (SMIPK.IsSetupMode) && (rdbZoomROI.Checked))
                {
                    m_VPIPK.ZoomROIHandler = m_VPIPK.ZoomROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                }
                else if ((e.Button == MouseButtons.Left) && (SMIPK.IsSetupMode) && (rdbSearchROI.Checked))
                {
                    m_VPIPK.SearchROIHandler = m_VPIPK.SearchROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                }

                // Calibration hit-testing needs both learn permission and calibration mode.
                if ((e.Button == MouseButtons.Left) && SMMain.CanLearn && SMIPK.IsCalibrationMode)
                {
                    m_VPIPK.CrossHairROIHandler = m_VPIPK.CrosshairROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                    if (ShowCircleGaugeChkBox.Checked == true)
                    {
                        // The gauges take the cursor position in display pixels, scaled by the
                        // current zoom, rather than in image pixels.
                        m_VPIPK.CalibrationCircleGauge1.SetCursor((int)(m_ClickPoint.X * SMIPK.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMIPK.DisplayZoomScaleX));
                        m_VPIPK.CalibrationCircleGauge2.SetCursor((int)(m_ClickPoint.X * SMIPK.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMIPK.DisplayZoomScaleX));
                        // Gauge 1 is tested first. When both gauges are hit, only gauge 1 gets a
                        // handle.
                        if (m_VPIPK.CalibrationCircleGauge1.HitTest(true))
                        {
                            m_VPIPK.CalibrationCircleGaugeHandle1 = m_VPIPK.CalibrationCircleGauge1.HitHandle;
                        }
                        else if (m_VPIPK.CalibrationCircleGauge2.HitTest(true))
                        {
                            m_VPIPK.CalibrationCircleGaugeHandle2 = m_VPIPK.CalibrationCircleGauge2.HitHandle;
                        }
                    }
                    else
                    {
                        // When gauges are hidden, the train ROI and calibration search ROI are
                        // both tested, and each handler is set on its own.
                        m_VPIPK.TrainROIHandler = m_VPIPK.TrainROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPIPK.CalibrationSearchROIHandler = m_VPIPK.CalibrationSearchROI.HitTest(m_ClickPoint.X, m_ClickPoint.Y);
                    }
                }

                // set starting point of interest
                if (e.Button == MouseButtons.Left)
                {
                    // A drag starts only while learning. The start point is kept in image
                    // coordinates for the move and up handlers.
                    if (m_Learn || m_Learn2nd)
                    {
                        m_isDrag = true;
                        m_startPoint = new Point(m_ClickPoint.X, m_ClickPoint.Y);
                    }
                }
            }

            // Set on every click, including in production mode, so the UI refreshes afterwards.
            SMIPK.IsUpdateUI = true;
        }
        #endregion
    }
}
