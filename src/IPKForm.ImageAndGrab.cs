/*
 * Loads stored images into the two working images and saves them, opens the camera and keeps gain
 * and shutter settings inside the device limits, grabs one or two frames per cycle, and runs the
 * trailer-leader check. Acquisition takes one of two paths. With either camera-link flag set,
 * triggers are forced through MultiCam and the grab flags are raised. Otherwise SDKGrab fills
 * m_bwMainSDK, which is then copied into bwMain and, when a second snap is configured, into
 * bwMain2nd. The shared state lives in SMIPK, m_CurrentCamera and the AOI fields
 * m_OffsetX/m_OffsetY. MiECameraInitialize has to record the sensor size before SetCameraFOV
 * derives the AOI from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;

using Euresys.Open_eVision_1_2;
using Common;
using MultiCam = EuresysMultiCam.MultiCam;

using VisionCommon;
using ChippingCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Opens the file as a Bitmap only to inspect its size and pixel format, then loads it into
        /// bwMain. A .bmp only needs to match the camera resolution. A .jpg must also be 8bpp
        /// indexed, which is loaded directly, or 24bpp RGB, which is converted first. Any other
        /// extension, or a JPG in another pixel format, loads nothing and sends no message. For a
        /// 1024x1024 camera, a 1280x1024 file gives the status message and leaves bwMain unchanged.
        /// </summary>
        public void LoadImage(string ImagePath)
        {
            // The file system gets the path as given; the lower-cased copy only serves the extension test.
            bitmapOpen = new Bitmap(ImagePath);

            // The lower-cased test matches ".BMP" as well, but a ".jpeg" ending matches neither
            // branch.
            if (ImagePath.ToLower().EndsWith(".bmp"))
            {
                // Width and height must both equal the current camera resolution, which
                // SetCameraFOV may have reduced below the sensor size.
                if (bitmapOpen.Width == SMIPK.CameraResolutionWidth && bitmapOpen.Height == SMIPK.CameraResolutionHeight)
                {
                    this.m_VPIPK.bwMain.Load(ImagePath);
                    // IsUpdateUI is raised only on the branches that actually loaded an image.
                    SMIPK.IsUpdateUI = true;
                }
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Open Image. Image Resolution is not  " + SMIPK.CameraResolutionWidth + " X " + SMIPK.CameraResolutionHeight);
                }
            }

            else if (ImagePath.ToLower().EndsWith(".jpg"))
            {
                if (bitmapOpen.Width == SMIPK.CameraResolutionWidth && bitmapOpen.Height == SMIPK.CameraResolutionHeight)
                {
                    // An 8bpp indexed JPG is grey already, so bwMain reads the file itself.
                    if (bitmapOpen.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        this.m_VPIPK.bwMain.Load(ImagePath);
                        SMIPK.IsUpdateUI = true;
                    }
                    else if (bitmapOpen.PixelFormat == PixelFormat.Format24bppRgb)
                    {
                        // A 24bpp JPG goes through LoadJPG, which yields a bitmap path for bwMain
                        // to read. DeleteBMPImage is called only after that load, so the converted
                        // file still exists while it is read.
                        LoadJPG ILoadJPG = new LoadJPG();
                        this.m_VPIPK.bwMain.Load(ILoadJPG.ConvertJPGtoBitmap(ImagePath));
                        ILoadJPG.DeleteBMPImage();
                        SMIPK.IsUpdateUI = true;
                    }
                }
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Open Image. Image Resolution is not  " + SMIPK.CameraResolutionWidth + " X " + SMIPK.CameraResolutionHeight);
                }
            }

            // GDI+ keeps the source file locked while a Bitmap built from it is alive, so
            // disposing it here releases the file for the caller.
            bitmapOpen.Dispose();
        }

        /// <summary>
        /// Applies the same extension, size and pixel-format rules as LoadImage, but fills
        /// bwMain2nd, the image used by the second snap.
        /// </summary>
        public void LoadImage2nd(string ImagePath)
        {
            bitmapOpen = new Bitmap(ImagePath);

            if (ImagePath.ToLower().EndsWith(".bmp"))
            {
                if (bitmapOpen.Width == SMIPK.CameraResolutionWidth && bitmapOpen.Height == SMIPK.CameraResolutionHeight)
                {
                    this.m_VPIPK.bwMain2nd.Load(ImagePath);
                    SMIPK.IsUpdateUI = true;
                }
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Open Image. Image Resolution is not  " + SMIPK.CameraResolutionWidth + " X " + SMIPK.CameraResolutionHeight);
                }
            }

            else if (ImagePath.ToLower().EndsWith(".jpg"))
            {
                if (bitmapOpen.Width == SMIPK.CameraResolutionWidth && bitmapOpen.Height == SMIPK.CameraResolutionHeight)
                {
                    if (bitmapOpen.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        this.m_VPIPK.bwMain2nd.Load(ImagePath);
                        SMIPK.IsUpdateUI = true;
                    }
                    else if (bitmapOpen.PixelFormat == PixelFormat.Format24bppRgb)
                    {
                        LoadJPG ILoadJPG = new LoadJPG();
                        this.m_VPIPK.bwMain2nd.Load(ILoadJPG.ConvertJPGtoBitmap(ImagePath));
                        ILoadJPG.DeleteBMPImage();
                        SMIPK.IsUpdateUI = true;
                    }
                }
                else
                {
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Fail to Open Image. Image Resolution is not  " + SMIPK.CameraResolutionWidth + " X " + SMIPK.CameraResolutionHeight);
                }
            }

            bitmapOpen.Dispose();
        }

        /// <summary>
        /// Always writes bwMain to the given path. When a second snap mode is active it also writes
        /// bwMain2nd beside it, so "part.bmp" yields "part_2nd.bmp". Replace strips every ".bmp" in
        /// the path, and a path such as "part.jpg" gives "part.jpg_2nd.bmp".
        /// </summary>
        public void SaveImage(string ImagePath)
        {
            this.m_VPIPK.bwMain.Save(ImagePath);

            if (SMIPK.m_SnapMode != SnapModeMarking.Disable)
            {
                this.m_VPIPK.bwMain2nd.Save(ImagePath.Replace(".bmp", "") + "_2nd.bmp");
            }
        }

        /// <summary>
        /// With a camera-link flag set, the camera counts as connected and the method returns
        /// before any track bar is touched. Otherwise it opens the SDK camera when one is counted,
        /// sets the track bar ranges from the gain limits, and clamps every stored gain and shutter
        /// into range before the first gain and shutter are applied to the camera.
        /// </summary>
        public void InitializeCamera()
        {
            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
            {
                SMIPK.IsCameraConnected = true;
                return;
            }

            else
            {
                if (SMMain.MIECameraCount != 0)
                {
                    SMIPK.IsCameraConnected = MiECameraInitialize();
                }
            }

            // MinCameraGain and MaxCameraGain were just refreshed from the device if
            // MiECameraInitialize succeeded; otherwise the stored values are used.
            GainTrackBar.Minimum = SMIPK.MinCameraGain;
            GainTrackBar.Maximum = SMIPK.MaxCameraGain;

            if (m_CurrentCamera != null)
            {
                ShutterTrackBar.Minimum = SMIPK.MinCameraShutter;
                // The shutter upper bound is the fixed 8000, not the device maximum read during
                // initialization.
                ShutterTrackBar.Maximum = 8000;

                // Each shutter below the device minimum is raised to it. The vertical-grinding
                // shutter is checked only when the motorized LED is in use.
                if (SMIPK.CameraShutter < SMIPK.MinCameraShutter)
                {
                    SMIPK.CameraShutter = Convert.ToInt32(SMIPK.MinCameraShutter);
                }

                if (SMIPK.CameraShutter2 < SMIPK.MinCameraShutter)
                {
                    SMIPK.CameraShutter2 = Convert.ToInt32(SMIPK.MinCameraShutter);
                }

                if (SMIPK.CameraShutter3 < SMIPK.MinCameraShutter)
                {
                    SMIPK.CameraShutter3 = Convert.ToInt32(SMIPK.MinCameraShutter);
                }

                if (SMIPK.IsMotorizeLED && SMIPK.CameraShutterVertGrindingUnit < SMIPK.MinCameraShutter)
                {
                    SMIPK.CameraShutterVertGrindingUnit = Convert.ToInt32(SMIPK.MinCameraShutter);
                }

                // A gain outside the range is reset to the minimum, not to the nearer bound: with
                // a range of 0..24, a gain of 30 becomes 0.
                if (SMIPK.CameraGain < SMIPK.MinCameraGain || SMIPK.CameraGain > SMIPK.MaxCameraGain)
                {
                    SMIPK.CameraGain = Convert.ToInt32(SMIPK.MinCameraGain);
                }

                if (SMIPK.CameraGain2 < SMIPK.MinCameraGain || SMIPK.CameraGain2 > SMIPK.MaxCameraGain)
                {
                    SMIPK.CameraGain2 = Convert.ToInt32(SMIPK.MinCameraGain);
                }

                if (SMIPK.CameraGain3 < SMIPK.MinCameraGain || SMIPK.CameraGain3 > SMIPK.MaxCameraGain)
                {
                    SMIPK.CameraGain3 = Convert.ToInt32(SMIPK.MinCameraGain);
                }

                if (SMIPK.IsMotorizeLED)
                {
                    if (SMIPK.CameraGainVertGrindingUnit < SMIPK.MinCameraGain || SMIPK.CameraGainVertGrindingUnit > SMIPK.MaxCameraGain)
                    {
                        SMIPK.CameraGainVertGrindingUnit = Convert.ToInt32(SMIPK.MinCameraGain);
                    }
                }

                // The upper clamp runs after the lower one, so a shutter of 9000 ends at 8000. The
                // result lies within min..8000 whenever the device minimum does not exceed 8000.
                if (SMIPK.CameraShutter > ShutterTrackBar.Maximum)
                {
                    SMIPK.CameraShutter = ShutterTrackBar.Maximum;
                }

                if (SMIPK.CameraShutter2 > ShutterTrackBar.Maximum)
                {
                    SMIPK.CameraShutter2 = ShutterTrackBar.Maximum;
                }

                if (SMIPK.CameraShutter3 > ShutterTrackBar.Maximum)
                {
                    SMIPK.CameraShutter3 = ShutterTrackBar.Maximum;
                }

                if (SMIPK.IsMotorizeLED && SMIPK.CameraShutterVertGrindingUnit > ShutterTrackBar.Maximum)
                {
                    SMIPK.CameraShutterVertGrindingUnit = ShutterTrackBar.Maximum;
                }

                // Only the first-snap gain and shutter are pushed here; Grab switches to the
                // second or third set per snap.
                m_CurrentCamera.SetGain(Convert.ToInt32(SMIPK.CameraGain));
                m_CurrentCamera.SetExposureTime((float)(SMIPK.CameraShutter));

                // Flipping both axes together turns the image by 180 degrees.
                if (SMMain.IsTNRB_Rotate180)
                {
                    m_CurrentCamera.SetFlipVertical(true);
                    m_CurrentCamera.SetFlipHorizontal(true);
                }
                
   
                SwitchCBBtn.Visible = false;
                
            }
            else
            {
                // Without an SDK camera only the upper gain bound is enforced, and shutters are
                // left as stored.
                if (SMIPK.CameraGain > SMIPK.MaxCameraGain)
                {
                    SMIPK.CameraGain = SMIPK.MaxCameraGain;
                }
            }
        }

        /// <summary>
        /// Walks the camera indices until a serial number equals r_CameraID (CompareTo returns 0),
        /// then opens that camera. On success it records the sensor size, derives the square AOI,
        /// rewrites the recipe if the height changed, applies the AOI and stores the device gain
        /// range and minimum exposure. It returns true on the first successful open. A null open
        /// logs an error and the loop moves on, so false means no match or no successful open.
        /// </summary>
        private bool MiECameraInitialize()
        {
            // The height is captured before SetCameraFOV overwrites CameraResolutionHeight, so a
            // change can be detected afterwards.
            int CameraResolutionOriginalHeight = SMIPK.CameraResolutionHeight;
            for (int i = 0; i != SMMain.MIECameraCount; i++)
            {
                SMMain.SendDebugMsg("MIECameraFactorySingleton : " + MIECameraFactorySingleton.GetInstance().GetCameraSerialNumber(i).ToString());
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Registry CameraID : " + SMIPK.r_CameraID);
                if (MIECameraFactorySingleton.GetInstance().GetCameraSerialNumber(i).CompareTo(SMIPK.r_CameraID) == 0)
                {
                    m_CurrentCamera = MIECameraFactorySingleton.GetInstance().OpenCamera(i);
                    SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Camera Open");

                    if (m_CurrentCamera != null)
                    {
                        SMIPK.IsSetCamFOV = true;
                        Size iCameraSensorSize = m_CurrentCamera.GetSensorSize();
                        SMIPK.DefaultCameraResolutionWidth = iCameraSensorSize.Width;
                        SMIPK.DefaultCameraResolutionHeight = iCameraSensorSize.Height;

                        SetCameraFOV();
                        // Only the height is compared; the field of view is square, so the width
                        // changes with it.
                        if (CameraResolutionOriginalHeight != SMIPK.CameraResolutionHeight)
                        {
                            RecipeFile.WriteVisionRecipeXML();
                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Camera Resolution Changed : " + SMIPK.CameraResolutionHeight);
                        }
                        // The offsets come from SetCameraFOV and centre the AOI on the sensor.
                        m_CurrentCamera.SetAOI(m_OffsetX, m_OffsetY, (uint)SMIPK.CameraResolutionWidth, (uint)SMIPK.CameraResolutionHeight);
                        double Gain_Min, Gain_Max;
                        m_CurrentCamera.GetMinMaxGain(out Gain_Min, out Gain_Max);

                        double Shutter_Min, Shutter_Max;
                        m_CurrentCamera.GetMinMaxExposure(out Shutter_Min, out Shutter_Max);

                        // The casts truncate toward zero, so a device minimum gain of 1.5 is
                        // stored as 1. The maximum exposure is not stored.
                        SMIPK.MinCameraGain = (int)Gain_Min;
                        SMIPK.MaxCameraGain = (int)Gain_Max;
                        SMIPK.MinCameraShutter = (int)Shutter_Min;

                        return true;
                    }
                    else
                    {
                        SMMain.SendStatusMsg("Camera : Open Camera Error.");
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Derives a square AOI whose side is the smaller sensor dimension and stores its
        /// 100/75/50/25 percent sizes. It picks the current size from m_FOVMode and centres it. For
        /// a 2448x2048 sensor in F75, the side is 2048, the resolution 1536x1536, m_OffsetX
        /// (2448-1536)/2 = 456 and m_OffsetY (2048-1536)/2 = 256.
        /// </summary>
        public void SetCameraFOV()
        {
            int fTempSize;
            // When width and height are equal, the else branch takes the height, which is the same
            // value.
            if (SMIPK.DefaultCameraResolutionHeight < SMIPK.DefaultCameraResolutionWidth)
            {
                fTempSize = SMIPK.DefaultCameraResolutionHeight;
            }

            else if (SMIPK.DefaultCameraResolutionWidth < SMIPK.DefaultCameraResolutionHeight)
            {
                fTempSize = SMIPK.DefaultCameraResolutionWidth;
            }

            else
            {
                fTempSize = SMIPK.DefaultCameraResolutionHeight;
            }

            SMIPK.AOIWidth100 = SMIPK.AOIHeight100 = fTempSize;
            // The int cast truncates fractional sizes: a side of 1001 gives 750 at 75 percent and
            // 250 at 25 percent.
            SMIPK.AOIWidth75 = SMIPK.AOIHeight75 = (int)(fTempSize * 0.75);
            SMIPK.AOIWidth50 = SMIPK.AOIHeight50 = (int)(fTempSize * 0.5);
            SMIPK.AOIWidth25 = SMIPK.AOIHeight25 = (int)(fTempSize * 0.25);

            switch (SMIPK.m_FOVMode)
            {
                case FOVMode.F100: SMIPK.CameraResolutionWidth = SMIPK.CameraResolutionHeight = fTempSize; break;
                case FOVMode.F75: SMIPK.CameraResolutionWidth = SMIPK.CameraResolutionHeight = (int)(fTempSize * 0.75); break;
                case FOVMode.F50: SMIPK.CameraResolutionWidth = SMIPK.CameraResolutionHeight = (int)(fTempSize * 0.5); break;
                case FOVMode.F25: SMIPK.CameraResolutionWidth = SMIPK.CameraResolutionHeight = (int)(fTempSize * 0.25); break;
                // An unrecognised mode is rewritten to F100, so the stored mode and the resolution
                // stay consistent.
                default: SMIPK.m_FOVMode = FOVMode.F100; SMIPK.CameraResolutionWidth = SMIPK.CameraResolutionHeight = fTempSize; break;
            }

            // The current size never exceeds either sensor dimension, so both differences are
            // non-negative. Integer division drops the half pixel when a difference is odd.
            m_OffsetX = (uint)((SMIPK.DefaultCameraResolutionWidth - SMIPK.CameraResolutionWidth) / 2);
            m_OffsetY = (uint)((SMIPK.DefaultCameraResolutionHeight - SMIPK.CameraResolutionHeight) / 2);
        }

        /// <summary>
        /// Does nothing when no SDK camera is open. The exposure goes to the camera as a float of
        /// the same shutter value.
        /// </summary>
        public void SetCameraGainShutter(int camGain, int camShutter)
        {
            if (m_CurrentCamera != null)
            {
                m_CurrentCamera.SetGain(Convert.ToInt32(camGain));
                m_CurrentCamera.SetExposureTime((float)camShutter);
            }
        }

        private void GrabTSbtn_Click(object sender, EventArgs e)
        {
            // The zoom is reset before grabbing.
            ResetZoom();
            Grab();
        }

        /// <summary>
        /// Acts only when live view is off. It grabs the first snap with the first gain, shutter
        /// and LED intensities, then, depending on m_SnapMode, a second snap with the second set
        /// (marking and crack) or the third set (crack only). It finishes by restoring the
        /// first-snap exposure, gain and LED intensities, so the next call and live view start from
        /// them.
        /// </summary>
        public void Grab()
        {
            if (m_IsLive == false)
            {
                
                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    SMMain.SendDebugMsg("Snap first");
                    // On the camera-link path no image is copied here. The force-trigger parameter
                    // starts each exposure, and the m_Grab... flags are raised alongside the
                    // triggers.
                    m_GrabNormal = true;

                    MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");

                    // The 20 ms pause after a trigger applies whenever the recorded original X
                    // resolution is anything other than 2560.
                    if (SMIPK.m_CameralinkOriginalResolutionX != 2560)
                    {
                        System.Threading.Thread.Sleep(20);
                    }

                    // CameraShutter is in microseconds, as its use with Expose_us shows, so
                    // integer division gives milliseconds: 8000 gives 8, and the CameraLink65 wait
                    // is 13 ms.
                    m_TempExposure = (int)SMIPK.CameraShutter / 1000;
                    if (SMIPK.IsUseCameraLink65)
                    {
                        System.Threading.Thread.Sleep(m_TempExposure + 5);
                    }


                    // Each light source is set only when its on flag is true, and the intensity is
                    // converted to a byte.
                    if(SMMain.IsIPKSPON)
                        LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity));
                    if (SMMain.IsIPKDLON)
                        LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity));

                    if (SMIPK.m_SnapMode != SnapModeMarking.Disable)
                    {
                        // In marking and crack mode, the exposure and lights switch to the second
                        // set, and a 120 ms pause precedes the second forced trigger.
                        if (SMIPK.m_SnapMode == SnapModeMarking.MarkingAndCrack70)
                        {
                            MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter2);
                            if (SMMain.IsIPKSPON)
                                LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity2));
                            if (SMMain.IsIPKDLON)
                                LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity2));

                            System.Threading.Thread.Sleep(120);
                            // In this mode the flag is raised before the second trigger, while in
                            // crack-only mode it is raised after the trigger.
                            m_GrabDualSnapMarking = true;

                            MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");

                            if (SMIPK.m_CameralinkOriginalResolutionX != 2560)
                            {
                                System.Threading.Thread.Sleep(20);
                            }

                            m_TempExposure = (int)SMIPK.CameraShutter2 / 1000;
                            if (SMIPK.IsUseCameraLink65)
                            {
                                System.Threading.Thread.Sleep(m_TempExposure + 5);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }

                        else if (SMIPK.m_SnapMode == SnapModeMarking.CrackOnly)
                        {
                            // In crack-only mode the third exposure and light set are used, with a
                            // 20 ms pause before the trigger.
                            MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter3);    
                            if (SMMain.IsIPKSPON)
                                LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity3));
                            if (SMMain.IsIPKDLON)
                                LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity3));
                            System.Threading.Thread.Sleep(20);

                            MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");
                            if (SMIPK.m_CameralinkOriginalResolutionX != 2560)
                            {
                                System.Threading.Thread.Sleep(20);
                            }
                          

                            m_GrabDualSnapCrack = true;

                            // The post-trigger wait uses the third shutter: its exposure in
                            // milliseconds plus 5 on CameraLink65, otherwise a fixed 10 ms.
                            m_TempExposure = (int)SMIPK.CameraShutter3 / 1000;
                            if (SMIPK.IsUseCameraLink65)
                            { 
                                System.Threading.Thread.Sleep(m_TempExposure + 5);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                    }
                }

                else
                {
                    // The SDK path applies the first gain and shutter through SetCameraGainShutter
                    // before grabbing.
                    SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);

                    if (SMMain.IsIPKSPON)
                        LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity));
                    if (SMMain.IsIPKDLON)
                        LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity));

                    if (m_CurrentCamera != null)
                    {
                        // The frame is copied only when SDKGrab succeeds; on failure bwMain keeps
                        // its previous contents.
                        if (SDKGrab() == true)
                        {
                            EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                        }
                    }

                    if (SMIPK.m_SnapMode != SnapModeMarking.Disable)
                    {
                        if (SMIPK.m_SnapMode == SnapModeMarking.MarkingAndCrack70)
                        {
                            // The vertical-grinding settings are used when the motorized LED step
                            // is within 3 of the middle, inclusive. For a StepCount of 200, or of
                            // 201 after integer division, that means steps 97 to 103.
                            if (SMIPK.IsMotorizeLED && SMIPK.StepsMotorizeLED >= SMIPK.StepCount / 2 - 3 && SMIPK.StepsMotorizeLED <= SMIPK.StepCount / 2 + 3)
                            {
                                SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);

                                if (SMMain.IsIPKSPON)
                                    LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit));
                                if (SMMain.IsIPKDLON)
                                    LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                            }
                            else
                            {
                                SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);

                                if (SMMain.IsIPKSPON)
                                    LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity2));
                                if (SMMain.IsIPKDLON)
                                    LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity2));
                            }

                            if (m_CurrentCamera != null)
                            {
                                if (SDKGrab() == true)
                                {
                                    // The second snap goes into bwMain2nd, the image SaveImage
                                    // writes with the "_2nd" suffix.
                                    EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                }
                            }
                        }

                        else if (SMIPK.m_SnapMode == SnapModeMarking.CrackOnly)
                        {
                            SetCameraGainShutter(SMIPK.CameraGain3, SMIPK.CameraShutter3);
                            if (SMMain.IsIPKSPON)
                                LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity3));
                            if (SMMain.IsIPKDLON)
                                LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity3));

                            if (m_CurrentCamera != null)
                            {
                                if (SDKGrab() == true)
                                {
                                    EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                }
                            }
                        }
                    }
                }
 
                // The first-snap exposure is restored on whichever path was used.
                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter);
                }
                else
                {
                    SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                }

                if (SMMain.IsIPKSPON)
                    LEDI_Control.SetIntensity(LightSourceCode.SP, Convert.ToByte(SMIPK.IPKSPIntensity));
                if (SMMain.IsIPKDLON)
                    LEDI_Control.SetIntensity(LightSourceCode.DL, Convert.ToByte(SMIPK.IPKDLIntensity));

                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    // Camera-link grabs end with a further 30 ms pause after the lights are
                    // restored.
                    System.Threading.Thread.Sleep(30);
                }
            }
        }

        /// <summary>
        /// Reads the current AOI into m_OffsetX, m_OffsetY, m_Width and m_Height, grabs one frame
        /// and rebuilds m_bwMainSDK at the AOI size over the returned buffer. It returns true only
        /// when the grab succeeds with a non-zero pointer. Any other exception is logged and yields
        /// false.
        /// </summary>
        public bool SDKGrab()
        {
            try
            {
                if (m_CurrentCamera == null)
                {
                    return false;
                }
                else
                {
                    IntPtr ImagePtr = IntPtr.Zero;

                    // The image is sized from the AOI the camera reports, so it matches the buffer
                    // even if SetCameraFOV changed the resolution.
                    m_CurrentCamera.GetAOI(ref m_OffsetX, ref m_OffsetY, ref m_Width, ref m_Height);

                    if (m_CurrentCamera.GrabImage(ref ImagePtr) == true)
                    {
                        // The previous image is disposed before a new one replaces it on every
                        // grab.
                        if (m_bwMainSDK != null)
                        {
                            m_bwMainSDK.Dispose();
                        }
                        m_bwMainSDK = new EImageBW8((Int32)m_Width, (Int32)m_Height);
                        m_bwMainSDK.SetImagePtr((Int32)m_Width, (Int32)m_Height, ImagePtr);

                        // A zero pointer from a grab that reported success is logged and counts as
                        // a failure.
                        if (ImagePtr == IntPtr.Zero)
                        {
                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " camera image pointer is " + ImagePtr.ToString());
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            catch (EException ex)
            {
                SMMain.SendDebugMsg("Euresys Exception : " + ex.ToString());
                // The reconnect dialog is modal, so the calling thread waits for the operator's
                // choice.
                CameraReconnectForm Reconnect = new CameraReconnectForm(SMIPK.VisionFullName);
                Reconnect.ShowDialog();
                if (Reconnect.isReconnect)
                {
                    Reconnect.Dispose();
                    MIECameraFactorySingleton.GetInstance().CloseCamera(m_CurrentCamera);
                    // Reconnecting closes the current camera, then InitializeCamera reopens it by
                    // serial number and reapplies the clamped gain and shutter. The method still
                    // returns false, so the caller skips the copy for this frame.
                    InitializeCamera();
                }
                else
                {
                    Reconnect.Dispose();
                }

                return false;
            }

            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                return false;
            }

            return true;
        }

        private void LiveTSbtn_Click(object sender, EventArgs e)
        {
            // Only IsUseCameraLink selects the grabber live view. IsUseCameraLink65 falls through
            // to ToggleLive, like the SDK camera.
            if (SMIPK.IsUseCameraLink)
            {
                ToggleGrablinkLive();
            }
            else
            {
                ToggleLive();
            }
        }

        private void ProcessTSbtn_Click(object sender, EventArgs e)
        {
            // In trailer-leader mode the process button runs the trailer-leader check instead of a
            // normal Production pass.
            if (SMMain.IsTrailerLeader2)
            {
                IOTrailerLeader();
            }

            else
            {
                Production(false);
            }
        }

        /// <summary>
        /// Runs template sorting, pattern matching within the configured angle range, and die
        /// sorting, timing each stage. CheckEmpty2 then decides between an empty pocket and a
        /// failed die, which sets both the result category and the reply code. Standalone IPK uses
        /// the "30" codes, otherwise the "05" codes. Replies are sent only in handler production
        /// mode.
        /// </summary>
        private void IOTrailerLeader()
        {
            m_VPIPK.ClearProcessedPoints();

            m_hptDetail.Start();
            SortTemplate();
            m_hptDetail.Stop();
            // Only stages with a positive duration are logged.
            if (m_hptDetail.Duration_ms > 0)
                SMMain.SendDebugMsg("IOTrailerLeaderSortTemplate = " + m_hptDetail.Duration_ms);

            m_hptDetail.Start();
            m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0.00f, false, 3);

            // The gauge of the current template is copied into RectGauge after pattern matching
            // and before DieSort.
            SMIPK.Template[SMIPK.TemplateNo].RectGauge.CopyTo(m_VPIPK.RectGauge, false);
            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                SMMain.SendDebugMsg("IOTrailerLeaderPatternMatching = " + m_hptDetail.Duration_ms);

            m_hptDetail.Start();
            m_VPIPK.DieSort();
            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                SMMain.SendDebugMsg("IOTrailerLeaderDieSort = " + m_hptDetail.Duration_ms);

            if (m_VPIPK.CheckEmpty2())
            {
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Trailer Leader - Empty");
                SMIPK.CurrentDieResult = VisionCategory.Pocket;

                if (SMMain.IsStandaloneIPK)
                {
                    m_strProductionMessage = "30EY";
                }

                else
                {
                    m_strProductionMessage = "05EY";
                }
                // Only the empty outcome refreshes the empty-pocket display.
                RefreshEmptyPocket();
            }
            else
            {
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Trailer Leader - Fail");
                SMIPK.CurrentDieResult = VisionCategory.SmallLED;

                if (SMMain.IsStandaloneIPK)
                {
                    m_strProductionMessage = "30FY";
                }

                else
                {
                    m_strProductionMessage = "05FY";
                }
            }

            DisplayResult();

            // hptProcess is stopped before the reply is sent, so the logged process time excludes
            // the socket send.
            SMIPK.hptProcess.Stop();

            if (SMMain.IsHandlerProduction && SMMain.IsProductionMode)
            {
                if (SMMain.IsStandaloneIPK)
                {
                    // The reply goes to the socket that matches the code prefix: SocketVision30
                    // for standalone, SocketVision5 otherwise.
                    m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision30);
                }
                else
                {
                    m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision5);
                }
            }

            SMMain.SendDebugMsg(String.Format(SMIPK.VisionName + " Trailer Leader: Grab - {0}ms; Process - {1}ms; Winsock - {2}", SMIPK.hptGrab.Duration_ms.ToString("0.000"), SMIPK.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
            // isImageSave is raised after every trailer-leader pass, whether the result was empty
            // or fail.
            isImageSave = true;
        }
    }
}
