/*
 * Saves the camera page: one click handler parses the text boxes for the trigger on screen into
 * per-trigger m_ fields, range-checks the trigger sets and the channel adjustment, logs each value
 * that differs from SMIPK, and then copies the fields into SMIPK. It then stops live view and
 * works out the new camera resolution. It sends trigger 1's shutter, gain and light levels to the
 * hardware. On a resolution change it recreates the image buffers and rescales the search and
 * crosshair ROIs. The m_ fields, SMIPK, SMMain and m_VPIPK are shared state that the handler reads
 * and changes in place. Order matters: logs read SMIPK before it is overwritten, the old
 * resolution is captured before the AOI or FOV code changes it, and the resolution and recipe
 * files are written only after every SMIPK value is final.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form , IVisionModule
    {
        /// <summary>
        /// Validates, logs, applies and saves the camera and light settings for every trigger, not
        /// only the trigger on screen. Any invalid value shows a message and returns before
        /// anything is logged, stored or sent to the hardware.
        /// </summary>
        private void btnSaveCamera_Click(object sender, EventArgs e)
        {
            // Everything below runs inside this try. An exception not handled by the inner resize
            // block lands in the outer catch, and any SMIPK fields assigned before the throw keep
            // their new values.
            try
            {
                 // The zoom is reset first so the display scale worked out further down starts
                 // from the unzoomed picture box.
                 ResetZoom();
                 // Only the trigger selected now (nCurTrg) is read from the text boxes. The other
                 // triggers keep the values already in their m_ fields, but all of them are
                 // range-checked below.
                 if (SMIPK.nCurTrg == 0)
                 {
                    // When TryParse fails it still writes 0 to the out field. A value skipped
                    // because its flag is off therefore becomes 0, not its old value.
                    if (!int.TryParse(ShutterTxtBox.Text, out m_nSettingShutter))
                    {
                        // Each early return in these parse blocks keeps the m_ fields parsed so
                        // far at their new values, while SMIPK and the hardware keep the old ones.
                        // A later save starts from those fields.
                        MessageBox.Show("Please enter an integer for Camera Shutter.");
                        return;
                    }
                    // Gain is required only for non-CameraLink cameras. With CameraLink a bad
                    // entry is not reported, and the gain field is left at 0.
                    if (!int.TryParse(GainTxtBox.Text, out m_nSettingGain) && !SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                    {
                        // TryParse sits on the left of the && chain, so it runs whatever the flags
                        // are. The CameraLink flags only decide whether a failed parse stops the
                        // save.
                        MessageBox.Show("Please enter an integer for Camera Gain.");
                        return;
                    }
                    // The dome light entry is enforced only when that light is enabled. The spot
                    // light check below follows the same rule.
                    if (!int.TryParse(txbIPKDL.Text, out m_IPKDLIntensity) && SMMain.IsIPKDLON)
                    {
                        MessageBox.Show("Please enter an integer for Dome Light Intensity.");
                        return;
                    }
                    // A spot light entry that fails to parse while the spot light is off becomes
                    // 0. The later range checks also skip it while IsIPKSPON is false, so that 0
                    // reaches SMIPK.IPKSPIntensity.
                    if (!int.TryParse(txbIPKSP.Text, out m_IPKSPIntensity) && SMMain.IsIPKSPON)
                    {
                        MessageBox.Show("Please enter an integer for Spot Light Intensity.");
                        return;
                    }
                 }
                 else if (SMIPK.nCurTrg == 1)
                 {
                     // Index 1 fills the fields with the suffix 2. The messages are the same as
                     // for index 0, so the text does not say which trigger was rejected.
                     if (!int.TryParse(ShutterTxtBox.Text, out m_nSettingShutter2))
                     {
                         MessageBox.Show("Please enter an integer for Camera Shutter.");
                         return;
                     }
                     // Same CameraLink rule as for index 0: a bad gain entry is reported only off
                     // CameraLink.
                     if (!int.TryParse(GainTxtBox.Text, out m_nSettingGain2) && !SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                     {
                         MessageBox.Show("Please enter an integer for Camera Gain.");
                         return;
                     }
                     if (!int.TryParse(txbIPKDL.Text, out m_IPKDLIntensity2) && SMMain.IsIPKDLON)
                     {
                         MessageBox.Show("Please enter an integer for Dome Light Intensity.");
                         return;
                     }
                     if (!int.TryParse(txbIPKSP.Text, out m_IPKSPIntensity2) && SMMain.IsIPKSPON)
                     {
                         MessageBox.Show("Please enter an integer for Spot Light Intensity.");
                         return;
                     }
                 }
                 else if (SMIPK.nCurTrg == 2)
                 {
                     // Index 2 writes the fields with the suffix 3, using the same flag rules as
                     // the two blocks above.
                     if (!int.TryParse(ShutterTxtBox.Text, out m_nSettingShutter3))
                     {
                         MessageBox.Show("Please enter an integer for Camera Shutter.");
                         return;
                     }
                     if (!int.TryParse(GainTxtBox.Text, out m_nSettingGain3) && !SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                     {
                         MessageBox.Show("Please enter an integer for Camera Gain.");
                         return;
                     }
                     if (!int.TryParse(txbIPKDL.Text, out m_IPKDLIntensity3) && SMMain.IsIPKDLON)
                     {
                         MessageBox.Show("Please enter an integer for Dome Light Intensity.");
                         return;
                     }
                     if (!int.TryParse(txbIPKSP.Text, out m_IPKSPIntensity3) && SMMain.IsIPKSPON)
                     {
                         MessageBox.Show("Please enter an integer for Spot Light Intensity.");
                         return;
                     }
                 }
                 else if (SMIPK.nCurTrg == 3 && SMIPK.IsMotorizeLED)
                 {
                     // Index 3 is read only when IsMotorizeLED is set. Without it, selecting index
                     // 3 parses nothing, and those fields keep whatever they held before.
                     if (!int.TryParse(ShutterTxtBox.Text, out m_nSettingShutterVertGrindingUnit))
                     {
                         MessageBox.Show("Please enter an integer for Camera Shutter.");
                         return;
                     }
                     // Unlike the other indices, the gain here must parse even on CameraLink,
                     // because no CameraLink condition is attached.
                     if (!int.TryParse(GainTxtBox.Text, out m_nSettingGainVertGrindingUnit))
                     {
                         MessageBox.Show("Please enter an integer for Camera Gain.");
                         return;
                     }
                     if (!int.TryParse(txbIPKDL.Text, out m_IPKDLIntensityVertGrindingUnit) && SMMain.IsIPKDLON)
                     {
                         MessageBox.Show("Please enter an integer for Dome Light Intensity.");
                         return;
                     }
                     if (!int.TryParse(txbIPKSP.Text, out m_IPKSPIntensityVertGrindingUnit) && SMMain.IsIPKSPON)
                     {
                         MessageBox.Show("Please enter an integer for Spot Light Intensity.");
                         return;
                     }
                 }
                // Channel gain and offset apply only to non-CameraLink cameras. With CameraLink
                // they keep their current field values.
                if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                {
                    // These two fields are parsed whichever trigger is selected. SMIPK holds one
                    // channel gain and one channel offset shared by all triggers.
                    if (!int.TryParse(CAGaintxb.Text, out m_nChannelGain))
                    {
                        MessageBox.Show("Please enter an integer for Gain Channel Adjustment");
                        return;
                    }
                    if (!int.TryParse(CAOffsettxb.Text, out m_nChannelOffset))
                    {
                        MessageBox.Show("Please enter an integer for Offset Channel Adjustment");
                        return;
                    }
                }

                
                // This one customer code uses the configurable limits from SMIPK. Every other code
                // uses the fixed limits in the else branch.
                if (SMMain.CustomerCode == "MILANEX")
                {
                    // Bounds are inclusive: a shutter equal to ShutterLowerLimit or
                    // ShutterUpperLimit passes. These customer checks apply whatever the
                    // CameraLink flags are.
                    if (m_nSettingShutter > SMIPK.ShutterUpperLimit || m_nSettingShutter < SMIPK.ShutterLowerLimit)
                    {
                        MessageBox.Show("Camera Shutter must be set between " + SMIPK.ShutterLowerLimit.ToString() + " and " + SMIPK.ShutterUpperLimit + ".");
                        return;
                    }
                    if (m_nSettingGain > SMIPK.GainUpperLimit || m_nSettingGain < SMIPK.GainLowerLimit)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.GainLowerLimit.ToString() + " and " + SMIPK.GainUpperLimit.ToString() + ".");
                        return;
                    }
                    // An out-of-range dome value is rejected only while the dome light is enabled.
                    // With it off, the value is accepted and later copied to SMIPK as is.
                    if (m_IPKDLIntensity > SMIPK.RingUpperLimit || m_IPKDLIntensity < SMIPK.RingLowerLimit)
                    {
                        if (SMMain.IsIPKDLON)
                        {
                            MessageBox.Show("Dome Light Intensity must be set between " + SMIPK.RingLowerLimit.ToString() + " and " + SMIPK.RingUpperLimit.ToString() + ".");
                            return;
                        }
                    }
                    if (m_IPKSPIntensity > SMIPK.CoaxialUpperLimit || m_IPKSPIntensity < SMIPK.CoaxialLowerLimit)
                    {
                        if (SMMain.IsIPKSPON)
                        {
                            MessageBox.Show("Spot Light Intensity must be set between " + SMIPK.CoaxialLowerLimit.ToString() + " and " + SMIPK.CoaxialUpperLimit.ToString() + ".");
                            return;
                        }

                    }
                }
                else
                {
                    // Without CameraLink, the shutter range depends on whether a camera object
                    // exists. With a camera it is MinCameraShutter to 8000, and without one it is
                    // 1 to 300.
                    if (m_nSettingShutter > 8000 || m_nSettingShutter < SMIPK.MinCameraShutter)
                    {
                        // Example, if MinCameraShutter were 20 and a camera object exists: 10
                        // fails here and 5000 passes. The 1-to-300 check below then does nothing,
                        // because it needs m_CurrentCamera to be null.
                        if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera != null)
                        {
                            MessageBox.Show("Camera Shutter must be set between " + SMIPK.MinCameraShutter + " and 8000.");
                            return;
                        }
                    }
                    // This range applies only to a non-CameraLink setup with no camera object. So
                    // 500 is rejected there but accepted when a camera object exists.
                    if (m_nSettingShutter > 300 || m_nSettingShutter < 1)
                    {
                        if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera == null)
                        {
                            MessageBox.Show("Camera Shutter must be set between 1 and 300.");
                            return;
                        }
                    }
                    // With CameraLink, the shutter is checked against m_Exposure_Min to 10000, and
                    // only when m_CurrentCamera is null.
                    if (m_nSettingShutter > 10000 || m_nSettingShutter < m_Exposure_Min)
                    {
                        // On CameraLink with a camera object present, none of the three shutter
                        // checks in this branch applies, so any parsed shutter value passes.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            if (m_CurrentCamera == null)
                            {
                                MessageBox.Show("Camera Shutter must be set between " + m_Exposure_Min.ToString() + " and 10000.");
                                return;
                            }
                        }
                    }
                    // Gain limits come from SMIPK.MinCameraGain and MaxCameraGain. They are
                    // skipped on CameraLink, where a bad gain entry was also not reported during
                    // parsing.
                    if (m_nSettingGain > SMIPK.MaxCameraGain || m_nSettingGain < SMIPK.MinCameraGain)
                    {
                        if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                        {
                            MessageBox.Show("Camera gain must be set between " + SMIPK.MinCameraGain + " and " + SMIPK.MaxCameraGain + ".");
                            return;
                        }
                    }

                    // Light intensities must fit 0 to 255 because Convert.ToByte is called on them
                    // when the lights are set further down.
                    if (m_IPKDLIntensity > 255 || m_IPKDLIntensity < 0)
                    {
                        // Both ends are inclusive: 0 and 255 pass, and -1 or 256 is rejected while
                        // the dome light is on.
                        if (SMMain.IsIPKDLON)
                        {
                            MessageBox.Show("Dome Light Intensity must be set between 0 and 255.");
                            return;
                        }
                    }
                    if (m_IPKSPIntensity > 255 || m_IPKSPIntensity < 0)
                    {
                        if (SMMain.IsIPKSPON)
                        {
                            MessageBox.Show("Spot Light Intensity must be set between 0 and 255.");
                            return;
                        }
                    }
                }


                
                // Trigger 2 goes through the customer limits and then, unlike trigger 1, the fixed
                // limits as well, whatever the customer code.
                if (SMMain.CustomerCode == "MILANEX")
                {
                    // Example under the customer code: a shutter 2 of 9000 that fits within
                    // ShutterUpperLimit can still be stopped by the 8000 check below when a
                    // non-CameraLink camera object exists.
                    if (m_nSettingShutter2 > SMIPK.ShutterUpperLimit || m_nSettingShutter2 < SMIPK.ShutterLowerLimit)
                    {
                        MessageBox.Show("Camera Shutter must be set between " + SMIPK.ShutterLowerLimit.ToString() + " and " + SMIPK.ShutterUpperLimit + ".");
                        return;
                    }
                    if (m_nSettingGain2 > SMIPK.GainUpperLimit || m_nSettingGain2 < SMIPK.GainLowerLimit)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.GainLowerLimit.ToString() + " and " + SMIPK.GainUpperLimit.ToString() + ".");
                        return;
                    }
                    if (m_IPKDLIntensity2 > SMIPK.RingUpperLimit || m_IPKDLIntensity2 < SMIPK.RingLowerLimit)
                    {
                        if (SMMain.IsIPKDLON)
                        {
                            MessageBox.Show("Dome Light Intensity must be set between " + SMIPK.RingLowerLimit.ToString() + " and " + SMIPK.RingUpperLimit.ToString() + ".");
                            return;
                        }
                    }
                    if (m_IPKSPIntensity2 > SMIPK.CoaxialUpperLimit || m_IPKSPIntensity2 < SMIPK.CoaxialLowerLimit)
                    {
                        if (SMMain.IsIPKSPON)
                        {
                            MessageBox.Show("Spot Light Intensity must be set between " + SMIPK.CoaxialLowerLimit.ToString() + " and " + SMIPK.CoaxialUpperLimit.ToString() + ".");
                            return;
                        }
                    }
                }
                // From here the trigger 2 checks run for every customer code. They repeat the
                // three camera-dependent shutter ranges used for trigger 1.
                if (m_nSettingShutter2 > 8000 || m_nSettingShutter2 < SMIPK.MinCameraShutter)
                {
                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera != null)
                    {
                        MessageBox.Show("Camera Shutter must be set between " + SMIPK.MinCameraShutter + " and 8000.");
                        return;
                    }
                }
                if (m_nSettingShutter2 > 300 || m_nSettingShutter2 < 1)
                {
                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera == null)
                    {
                        MessageBox.Show("Camera Shutter must be set between 1 and 300.");
                        return;
                    }
                }
                if (m_nSettingShutter2 > 10000 || m_nSettingShutter2 < m_Exposure_Min)
                {
                    if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                    {
                        if (m_CurrentCamera == null)
                        {
                            MessageBox.Show("Camera Shutter must be set between " + m_Exposure_Min.ToString() + " and 10000.");
                            return;
                        }
                    }
                }
                // Gain 2 is held to MinCameraGain and MaxCameraGain only off CameraLink, as for
                // trigger 1.
                if (m_nSettingGain2 > SMIPK.MaxCameraGain || m_nSettingGain2 < SMIPK.MinCameraGain)
                {

                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.MinCameraGain + " and " + SMIPK.MaxCameraGain + ".");
                        return;
                    }
                }
                // The light checks use the global enable flags IsIPKDLON and IsIPKSPON, so one
                // flag governs every trigger set for that light.
                if (m_IPKDLIntensity2 > 255 || m_IPKDLIntensity2 < 0)
                {
                    if (SMMain.IsIPKDLON)
                    {
                        MessageBox.Show("Dome Light Intensity must be set between 0 and 255.");
                        return;
                    }
                }
                if (m_IPKSPIntensity2 > 255 || m_IPKSPIntensity2 < 0)
                {
                    if (SMMain.IsIPKSPON)
                    {
                        MessageBox.Show("Spot Light Intensity must be set between 0 and 255.");
                        return;
                    }
                }

                
                // Index 2 uses the fields with the suffix 3 and gets the same two stages as
                // trigger 2: the customer limits when that code is set, then the fixed limits for
                // every code.
                if (SMMain.CustomerCode == "MILANEX")
                {
                    if (m_nSettingShutter3 > SMIPK.ShutterUpperLimit || m_nSettingShutter3 < SMIPK.ShutterLowerLimit)
                    {
                        MessageBox.Show("Camera Shutter must be set between " + SMIPK.ShutterLowerLimit.ToString() + " and " + SMIPK.ShutterUpperLimit + ".");
                        return;
                    }
                    if (m_nSettingGain3 > SMIPK.GainUpperLimit || m_nSettingGain3 < SMIPK.GainLowerLimit)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.GainLowerLimit.ToString() + " and " + SMIPK.GainUpperLimit.ToString() + ".");
                        return;
                    }
                    if (m_IPKDLIntensity3 > SMIPK.RingUpperLimit || m_IPKDLIntensity3 < SMIPK.RingLowerLimit)
                    {
                        if (SMMain.IsIPKDLON)
                        {
                            MessageBox.Show("Dome Light Intensity must be set between " + SMIPK.RingLowerLimit.ToString() + " and " + SMIPK.RingUpperLimit.ToString() + ".");
                            return;
                        }
                    }
                    if (m_IPKSPIntensity3 > SMIPK.CoaxialUpperLimit || m_IPKSPIntensity3 < SMIPK.CoaxialLowerLimit)
                    {
                        if (SMMain.IsIPKSPON)
                        {
                            MessageBox.Show("Spot Light Intensity must be set between " + SMIPK.CoaxialLowerLimit.ToString() + " and " + SMIPK.CoaxialUpperLimit.ToString() + ".");
                            return;
                        }
                    }
                }

                // As for trigger 2, these fixed shutter checks sit outside any customer-code
                // branch.
                if (m_nSettingShutter3 > 8000 || m_nSettingShutter3 < SMIPK.MinCameraShutter)
                {
                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera != null)
                    {
                        MessageBox.Show("Camera Shutter must be set between " + SMIPK.MinCameraShutter + " and 8000.");
                        return;
                    }
                }
                if (m_nSettingShutter3 > 300 || m_nSettingShutter3 < 1)
                {
                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65 && m_CurrentCamera == null)
                    {
                        MessageBox.Show("Camera Shutter must be set between 1 and 300.");
                        return;
                    }
                }
                // On CameraLink this range check applies only while no camera object exists.
                if (m_nSettingShutter3 > 10000 || m_nSettingShutter3 < m_Exposure_Min)
                {
                    if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                    {
                        if (m_CurrentCamera == null)
                        {
                            MessageBox.Show("Camera Shutter must be set between " + m_Exposure_Min.ToString() + " and 10000.");
                            return;
                        }
                    }
                }
                if (m_nSettingGain3 > SMIPK.MaxCameraGain || m_nSettingGain3 < SMIPK.MinCameraGain)
                {

                    if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.MinCameraGain + " and " + SMIPK.MaxCameraGain + ".");
                        return;
                    }
                }
                if (m_IPKDLIntensity3 > 255 || m_IPKDLIntensity3 < 0)
                {
                    if (SMMain.IsIPKDLON)
                    {
                        MessageBox.Show("Dome Light Intensity must be set between 0 and 255.");
                        return;
                    }
                }
                if (m_IPKSPIntensity3 > 255 || m_IPKSPIntensity3 < 0)
                {
                    if (SMMain.IsIPKSPON)
                    {
                        MessageBox.Show("Spot Light Intensity must be set between 0 and 255.");
                        return;
                    }
                }

                // Trigger 3 ranges ignore the CameraLink flags and are checked only when the
                // motorized LED is present.
                if (SMIPK.IsMotorizeLED)
                {
                    // Example: with no camera object, a shutter of 500 is rejected here even on
                    // CameraLink, where the other trigger sets would accept up to 10000.
                    if (m_nSettingShutterVertGrindingUnit > 8000 || m_nSettingShutterVertGrindingUnit < SMIPK.MinCameraShutter)
                    {
                        if (m_CurrentCamera != null)
                        {
                            MessageBox.Show("Camera Shutter must be set between " + SMIPK.MinCameraShutter + " and 8000.");
                            return;
                        }
                    }
                    if (m_nSettingShutterVertGrindingUnit > 300 || m_nSettingShutterVertGrindingUnit < 1)
                    {
                        if (m_CurrentCamera == null)
                        {
                            MessageBox.Show("Camera Shutter must be set between 1 and 300.");
                            return;
                        }
                    }
                    // This gain check has no CameraLink condition, which matches the index 3 parse
                    // above, where a gain parse failure is also reported on CameraLink.
                    if (m_nSettingGainVertGrindingUnit > SMIPK.MaxCameraGain || m_nSettingGainVertGrindingUnit < SMIPK.MinCameraGain)
                    {
                        MessageBox.Show("Camera gain must be set between " + SMIPK.MinCameraGain + " and " + SMIPK.MaxCameraGain + ".");
                        return;
                    }

                    // Light limits for index 3 are the fixed 0 to 255, with no customer-code
                    // variant.
                    if (m_IPKDLIntensityVertGrindingUnit > 255 || m_IPKDLIntensityVertGrindingUnit < 0)
                    {
                        if (SMMain.IsIPKDLON)
                        {
                            MessageBox.Show("Dome Light Intensity must be set between 0 and 255.");
                            return;
                        }
                    }
                    if (m_IPKSPIntensityVertGrindingUnit > 255 || m_IPKSPIntensityVertGrindingUnit < 0)
                    {
                        if (SMMain.IsIPKSPON)
                        {
                            MessageBox.Show("Spot Light Intensity must be set between 0 and 255.");
                            return;
                        }
                    }
                }


                 // Accepted ranges are -8192 to 8191 for channel gain and -255 to 256 for channel
                 // offset.
                 if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                 {
                     // Example: 8191 passes and 8192 fails. The offset range is uneven, so 256
                     // passes while -256 fails.
                     if (m_nChannelGain > 8191 || m_nChannelGain < -8192)
                     {
                         MessageBox.Show("Channel Adjustment Gain Value must be set between -8192 and 8191");
                         return;
                     }
                     if (m_nChannelOffset > 256 || m_nChannelOffset < -255)
                     {
                         MessageBox.Show("Channel Adjustment Offset Value must be set between -255 and 256");
                         return;
                     }
                 }
 
                // These log calls compare the new values with the SMIPK values still in place.
                // They must run before the assignments below, or no change would be logged.
                if (m_nSettingGain != SMIPK.CameraGain)
                {
                    // A gain change is logged even on CameraLink, where gain is not sent to the
                    // camera further down.
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Gain has changed from " + SMIPK.CameraGain.ToString() + " to " + m_nSettingGain.ToString());
                }
                if (m_nSettingShutter != SMIPK.CameraShutter)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Shutter has changed from " + SMIPK.CameraShutter.ToString() + " to " + m_nSettingShutter.ToString());
                }
                // Light changes are logged only while the matching light is enabled, but the new
                // value is stored in SMIPK either way.
                if (m_IPKDLIntensity != SMIPK.IPKDLIntensity && SMMain.IsIPKDLON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Dome Light Intensity has changed from " + SMIPK.IPKDLIntensity.ToString() + " to " + m_IPKDLIntensity.ToString());
                }
                if (m_IPKSPIntensity != SMIPK.IPKSPIntensity && SMMain.IsIPKSPON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Spot Light Intensity has changed from " + SMIPK.IPKSPIntensity.ToString() + " to " + m_IPKSPIntensity.ToString());
                }
                
                // Each log line is written only when its value differs, so a save with no edits
                // adds nothing for these fields.
                if (m_nSettingGain2 != SMIPK.CameraGain2)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Gain 2 has changed from " + SMIPK.CameraGain2.ToString() + " to " + m_nSettingGain2.ToString());
                }
                if (m_nSettingShutter2 != SMIPK.CameraShutter2)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Camera Shutter 2 has changed from " + SMIPK.CameraShutter2.ToString() + " to " + m_nSettingShutter2.ToString());
                }
                if (m_IPKDLIntensity2 != SMIPK.IPKDLIntensity2 && SMMain.IsIPKDLON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Dome Light Intensity 2 has changed from " + SMIPK.IPKDLIntensity2.ToString() + " to " + m_IPKDLIntensity2.ToString());
                }
                if (m_IPKSPIntensity2 != SMIPK.IPKSPIntensity2 && SMMain.IsIPKSPON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Spot Light Intensity 2 has changed from " + SMIPK.IPKSPIntensity2.ToString() + " to " + m_IPKSPIntensity2.ToString());
                }

                // These four compare the fields with the suffix 3 against their SMIPK
                // counterparts, as for the sets above.
                if (m_nSettingGain3 != SMIPK.CameraGain3)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Gain 3 has changed from " + SMIPK.CameraGain3.ToString() + " to " + m_nSettingGain3.ToString());
                }
                if (m_nSettingShutter3 != SMIPK.CameraShutter3)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Shutter 3 has changed from " + SMIPK.CameraShutter3.ToString() + " to " + m_nSettingShutter3.ToString());
                }
                if (m_IPKDLIntensity3 != SMIPK.IPKDLIntensity3 && SMMain.IsIPKDLON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Dome Light Intensity 3 has changed from " + SMIPK.IPKDLIntensity3.ToString() + " to " + m_IPKDLIntensity3.ToString());
                }
                if (m_IPKSPIntensity3 != SMIPK.IPKSPIntensity3 && SMMain.IsIPKSPON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Spot Light Intensity 3 has changed from " + SMIPK.IPKSPIntensity3.ToString() + " to " + m_IPKSPIntensity3.ToString());
                }

                // The trigger 3 values are logged even when IsMotorizeLED is off, but they are
                // stored only when it is on.
                if (m_nSettingGainVertGrindingUnit != SMIPK.CameraGainVertGrindingUnit)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Gain 2 has changed from " + SMIPK.CameraGainVertGrindingUnit.ToString() + " to " + m_nSettingGainVertGrindingUnit.ToString());
                }
                if (m_nSettingShutterVertGrindingUnit != SMIPK.CameraShutterVertGrindingUnit)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Camera Shutter 2 has changed from " + SMIPK.CameraShutterVertGrindingUnit.ToString() + " to " + m_nSettingShutterVertGrindingUnit.ToString());
                }
                if (m_IPKDLIntensityVertGrindingUnit != SMIPK.IPKDLIntensityVertGrindingUnit && SMMain.IsIPKDLON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Dome Light Intensity 2 has changed from " + SMIPK.IPKDLIntensityVertGrindingUnit.ToString() + " to " + m_IPKDLIntensityVertGrindingUnit.ToString());
                }
                if (m_IPKSPIntensityVertGrindingUnit != SMIPK.IPKSPIntensityVertGrindingUnit && SMMain.IsIPKSPON)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Spot Light Intensity 2 has changed from " + SMIPK.IPKSPIntensityVertGrindingUnit.ToString() + " to " + m_IPKSPIntensityVertGrindingUnit.ToString());
                }


                // On CameraLink the channel fields were not parsed in this call, so any difference
                // logged here comes from values they already held.
                if (m_nChannelGain != SMIPK.ChannelAdjustGain)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Channel Gain has changed from " + SMIPK.ChannelAdjustGain.ToString() + " to " + m_nChannelGain.ToString());
                }
                if (m_nChannelOffset != SMIPK.ChannelAdjustOffset)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Camera Channel Offset has changed from " + SMIPK.ChannelAdjustOffset.ToString() + " to " + m_nChannelOffset.ToString());
                }
              
                // The combo index is cast straight to SnapModeMarking, so the item order in
                // CmbSnap must match the enum order.
                if ((int)CmbSnap.SelectedIndex != (int)SMIPK.m_SnapMode)
                {
                    // SelectedIndex must be a valid position in SnapModeMarking. A C# enum cast
                    // does not range-check, so -1 would be logged and stored as a numeric mode.
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Snap Mode from " + SMIPK.m_SnapMode.ToString() + " to " + ((VisionCommon.SnapModeMarking)CmbSnap.SelectedIndex).ToString());
                }

                // From here SMIPK holds the new values. An exception further down in the outer try
                // leaves them set in memory but not written to the recipe file.
                SMIPK.CameraGain = m_nSettingGain;
                SMIPK.CameraShutter = m_nSettingShutter;
                SMIPK.IPKDLIntensity = m_IPKDLIntensity;
                SMIPK.IPKSPIntensity = m_IPKSPIntensity;
                SMIPK.m_SnapMode = (SnapModeMarking)CmbSnap.SelectedIndex;

                // Trigger 2 and trigger 3 values are stored in full, even though only trigger 1
                // values are sent to the camera and lights below.
                SMIPK.CameraGain2 = m_nSettingGain2;
                SMIPK.CameraShutter2 = m_nSettingShutter2;
                SMIPK.IPKDLIntensity2 = m_IPKDLIntensity2;
                SMIPK.IPKSPIntensity2 = m_IPKSPIntensity2;

                SMIPK.CameraGain3 = m_nSettingGain3;
                SMIPK.CameraShutter3 = m_nSettingShutter3;
                SMIPK.IPKDLIntensity3 = m_IPKDLIntensity3;
                SMIPK.IPKSPIntensity3 = m_IPKSPIntensity3;

                if (SMIPK.IsMotorizeLED)
                {
                    SMIPK.CameraGainVertGrindingUnit = m_nSettingGainVertGrindingUnit;
                    SMIPK.CameraShutterVertGrindingUnit = m_nSettingShutterVertGrindingUnit;
                    SMIPK.IPKDLIntensityVertGrindingUnit = m_IPKDLIntensityVertGrindingUnit;
                    SMIPK.IPKSPIntensityVertGrindingUnit = m_IPKSPIntensityVertGrindingUnit;
                }

                // Channel values are copied whatever the camera type is. On CameraLink this writes
                // back whatever the fields already held.
                SMIPK.ChannelAdjustGain = m_nChannelGain;
                SMIPK.ChannelAdjustOffset = m_nChannelOffset;



                // If live view is running, it is toggled off before the settings go to the camera.
                // The short sleep gives the grab time to stop before UI updates resume.
                if (m_IsLive == true)
                {
                    // The toggle that matches the camera type is called, so the acquisition path
                    // in use is the one that gets stopped.
                    if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                    {
                        this.ToggleGrablinkLive();
                    }
                    else
                    { 
                        this.ToggleLive();
                    }
                    System.Threading.Thread.Sleep(30);
                    // Live view is not toggled back on in this method. LiveTSbtn is re-enabled
                    // near the end instead.
                    SMIPK.IsUpdateUI = true;

                }
                // The old resolution is captured here, before any AOI or FOV code changes it. It
                // is used to detect a change and as the divisor when ROIs are rescaled.
                m_nCameraResolution = SMIPK.CameraResolutionHeight;

                // Resolution comes from one of three sources: the FOV mode when IsSetCamFOV is
                // set, the square AOI buttons for non-CameraLink cameras, or the GrabLink ROI for
                // CameraLink.
                if (SMIPK.IsSetCamFOV)
                {
                    // The combo index is cast straight to FOVMode, so the item order must follow
                    // the enum. The height compared later comes from whatever SetCameraFOV leaves
                    // in SMIPK.
                    SMIPK.m_FOVMode = (FOVMode)cmbFOV.SelectedIndex;
                    this.SetCameraFOV();
                }
                else if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                {
                    // If no AOI button is checked, the resolution stays at the captured value, so
                    // the resize block further down does not run.
                    if (AOI480RdBtn.Checked)
                    {
                        SMIPK.CameraResolutionWidth = 480;
                        SMIPK.CameraResolutionHeight = 480;
                    }
                    else if (AOI580RdBtn.Checked)
                    {
                        SMIPK.CameraResolutionWidth = 580;
                        SMIPK.CameraResolutionHeight = 580;
                    }
                    else if (AOI1000RdBtn.Checked)
                    {
                        SMIPK.CameraResolutionWidth = 1000;
                        SMIPK.CameraResolutionHeight = 1000;
                    }
                    else if (AOI1416RdBtn.Checked)
                    {
                        SMIPK.CameraResolutionWidth = 1416;
                        SMIPK.CameraResolutionHeight = 1416;
                    }
                    else if (AOI2000RdBtn.Checked)
                    {
                        // The 2000 button sets 2052 by 2052, not 2000.
                        SMIPK.CameraResolutionWidth = 2052;
                        SMIPK.CameraResolutionHeight = 2052;
                    }
                }
                else
                {
                    // A CameraLink sensor whose original width is 2560 keeps its current
                    // resolution. No AOI is set for it.
                    if (SMIPK.m_CameralinkOriginalResolutionX != 2560)
                    {
                        // The FOV mode is written only when it differs. SetGrabLinkAOI runs every
                        // time, and the resolution is then taken from the ROI size found in SMIPK.
                        if (SMIPK.m_FOVMode != (FOVMode)cmbFOV.SelectedIndex)
                        {
                            SMIPK.m_FOVMode = (FOVMode)cmbFOV.SelectedIndex;
                        }
                        this.SetGrabLinkAOI();
                        // The ROI size is cast to int, so any fractional part is dropped before it
                        // becomes the resolution.
                        SMIPK.CameraResolutionWidth = (int)SMIPK.ROIWidth;
                        SMIPK.CameraResolutionHeight = (int)SMIPK.ROIHeight;
                    }
                }

                // Only trigger 1's shutter and gain are pushed to the camera here. With
                // CameraLink, gain is not sent; only Expose_us is set on the MultiCam channel.
                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    // The shutter value is written unchanged to the Expose_us parameter of the
                    // MultiCam channel held in channel.
                    EuresysMultiCam.MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter);
                }
                else
                {
                    // Without a camera object nothing is sent, but the values are still kept in
                    // SMIPK and written to the recipe.
                    if (m_CurrentCamera != null)
                    {
                        m_CurrentCamera.SetGain(Convert.ToInt32(SMIPK.CameraGain));
                        m_CurrentCamera.SetExposureTime(SMIPK.CameraShutter);
                    }
                }
              
               
                
                // Convert.ToByte throws above 255. The outer catch would then abort the rest of
                // the save after SMIPK has already been updated.
                if (SMMain.IsIPKSPON)
                {
                    // Only the trigger 1 intensities go to the lights here. Each light is set only
                    // while its enable flag is on.
                    VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity));
                }
                if (SMMain.IsIPKDLON)
                {
                    VisionCommon.LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity));
                }
                // Errors while resizing are logged in this inner catch, so the zoom, snap mode and
                // recipe steps below still run.
                try
                {
                    // Only the height is compared to decide whether anything needs resizing.
                    if (SMIPK.CameraResolutionHeight != m_nCameraResolution)
                    {

                        if (SMIPK.CameraResolutionHeight != m_nCameraResolution)
                        {
                            VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Camera Resolution changed from " + m_nCameraResolution.ToString() + " to " + SMIPK.CameraResolutionHeight.ToString());
                        }

                        // Buffers are reallocated and ROIs rescaled only when the camera accepts
                        // the new AOI. Without a camera object, this fails and reverts, except on
                        // CameraLink, whose AOI or FOV was already set above.
                        IsSetAOIPass = false;
                        // IsSetAOIPass is cleared on each pass through here, so a success from an
                        // earlier save cannot carry over.
                        if (m_CurrentCamera != null)
                        {
                            // The AOI is placed at m_OffsetX and m_OffsetY. A false return leaves
                            // IsSetAOIPass false and sends control to the revert branch below.
                            if (m_CurrentCamera.SetAOI(m_OffsetX, m_OffsetY, (uint)SMIPK.CameraResolutionWidth, (uint)SMIPK.CameraResolutionHeight) == true)
                            {
                                IsSetAOIPass = true;
                                // The SDK buffer is replaced at the new size so later grabs match
                                // the AOI.
                                m_bwMainSDK.Dispose();
                                m_bwMainSDK = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                            }
                        }
                        else if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            IsSetAOIPass = true;
                        }
                        if (IsSetAOIPass)
                        {

                            // Shrinking is done before the image buffers are recreated, and
                            // enlarging afterwards. This way an ROI never lies outside its image
                            // while both change. Example: going from 1000 to 580, an OrgX of 200
                            // becomes 200 / 1000 * 580 = 116, truncated.
                            if (SMIPK.CameraResolutionWidth < m_nCameraResolution)
                            {
                                // The float casts matter: in integer math 200 / 1000 would give 0
                                // before the multiply. The new height scales both axes, which
                                // holds for the square AOI sizes.
                                nTempOrgX = (int)((float)m_VPIPK.SearchROI.OrgX / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempOrgY = (int)((float)m_VPIPK.SearchROI.OrgY / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempWidth = (int)((float)m_VPIPK.SearchROI.Width / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempHeight = (int)((float)m_VPIPK.SearchROI.Height / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                // The log keeps both the old and the new placement, so the rescale
                                // can be traced later.
                                VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Search ROI OrgX From " + m_VPIPK.SearchROI.OrgX.ToString() + " To " + nTempOrgX.ToString() + ", Search ROI OrgY From " + m_VPIPK.SearchROI.OrgY.ToString() + " To " + nTempOrgY.ToString() + ", Search ROI Width From " + m_VPIPK.SearchROI.Width.ToString() + " To " + nTempWidth.ToString() + ", Search ROI Height From " + m_VPIPK.SearchROI.Height.ToString() + " To " + nTempHeight.ToString());

                                m_VPIPK.SearchROI.SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                                // The placement is read back from SearchROI after SetPlacement, so
                                // SMIPK stores what the ROI actually holds.
                                StrPocketROI = m_VPIPK.SearchROI.OrgX.ToString() + "," + m_VPIPK.SearchROI.OrgY.ToString() + "," + m_VPIPK.SearchROI.Width.ToString() + "," + m_VPIPK.SearchROI.Height.ToString();
                                // Splitting on commas gives four parts in the order X, Y, width,
                                // height, and each part is parsed into its SMIPK field.
                                StringArray = StrPocketROI.Split(new char[] { ',' });
                                SMIPK.SearchROIOriX = Convert.ToInt32(StringArray[0]);
                                SMIPK.SearchROIOriY = Convert.ToInt32(StringArray[1]);
                                SMIPK.SearchROIWidth = Convert.ToInt32(StringArray[2]);
                                SMIPK.SearchROIHeight = Convert.ToInt32(StringArray[3]);


                                // Crosshair ROI origins are rounded up, not truncated. Example:
                                // 101 / 1000 * 580 = 58.58 becomes 59. The size stays fixed at 19
                                // by 19.
                                nTempOrgX = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgX / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempOrgY = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgY / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                // Only the origin is rescaled. The crosshair ROI keeps a fixed 19
                                // by 19 size at any resolution.
                                m_VPIPK.CrosshairROI.SetPlacement(nTempOrgX, nTempOrgY, 19, 19);

                                // The crosshair point is truncated to whole pixels and also stored
                                // in the registry, so it survives a restart.
                                pfTemp.X = (float)(int)(m_VPIPK.CrosshairPoint.X / m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                pfTemp.Y = (float)(int)(m_VPIPK.CrosshairPoint.Y / m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Crosshair X From " + m_VPIPK.CrosshairPoint.X.ToString() + " To " + pfTemp.X.ToString() + ", Crosshair Y From " + m_VPIPK.CrosshairPoint.Y.ToString() + " To " + pfTemp.Y.ToString());
                                m_VPIPK.CrosshairPoint = pfTemp;
                                // Convert.ToInt32 would round a float, but the value is already
                                // whole after the truncation above.
                                VisionCommon.RegistryFile.WriteRegistryInt("IPK", "CrosshairX", Convert.ToInt32(m_VPIPK.CrosshairPoint.X));
                                VisionCommon.RegistryFile.WriteRegistryInt("IPK", "CrosshairY", Convert.ToInt32(m_VPIPK.CrosshairPoint.Y));

                            }
                            // Every working image is recreated at the new size. Any image left at
                            // the old size would mismatch the grabbed frames.
                            m_VPIPK.bwMain.Dispose();
                            // Each image is disposed before it is replaced, so the old buffer is
                            // released rather than left to the finalizer.
                            m_VPIPK.bwMain = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwMain2nd.Dispose();
                            m_VPIPK.bwMain2nd = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwRotated.Dispose();
                            m_VPIPK.bwRotated = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwRotated2nd.Dispose();
                            m_VPIPK.bwRotated2nd = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwCalibration.Dispose();
                            m_VPIPK.bwCalibration = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwContam_Thresholding.Dispose();
                            m_VPIPK.bwContam_Thresholding = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                            
                            m_VPIPK.bwAdhesive.Dispose();
                            m_VPIPK.bwAdhesive = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwExtraMark.Dispose();
                            m_VPIPK.bwExtraMark = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            m_VPIPK.bwBinary.Dispose();
                            m_VPIPK.bwBinary = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                            // The GrabLink image is recreated only for CameraLink setups.
                            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                            {
                                this.m_bwGrabLinkImage.Dispose();
                                this.m_bwGrabLinkImage = new Euresys.Open_eVision_1_2.EImageBW8(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                            }

                            // Enlarging reuses the same rescale once the new images exist.
                            // Example: going from 580 to 1000, an OrgX of 116 becomes 116 / 580 *
                            // 1000 = 200.
                            if (SMIPK.CameraResolutionWidth > (int)m_nCameraResolution)
                            {
                                nTempOrgX = (int)((float)m_VPIPK.SearchROI.OrgX / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempOrgY = (int)((float)m_VPIPK.SearchROI.OrgY / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempWidth = (int)((float)m_VPIPK.SearchROI.Width / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempHeight = (int)((float)m_VPIPK.SearchROI.Height / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Search ROI OrgX From " + m_VPIPK.SearchROI.OrgX.ToString() + " To " + nTempOrgX.ToString() + ", Search ROI OrgY From " + m_VPIPK.SearchROI.OrgY.ToString() + " To " + nTempOrgY.ToString() + ", Search ROI Width From " + m_VPIPK.SearchROI.Width.ToString() + " To " + nTempWidth.ToString() + ", Search ROI Height From " + m_VPIPK.SearchROI.Height.ToString() + " To " + nTempHeight.ToString());

                                m_VPIPK.SearchROI.SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);
                                StrPocketROI = m_VPIPK.SearchROI.OrgX.ToString() + "," + m_VPIPK.SearchROI.OrgY.ToString() + "," + m_VPIPK.SearchROI.Width.ToString() + "," + m_VPIPK.SearchROI.Height.ToString();
                                StringArray = StrPocketROI.Split(new char[] { ',' });
                                SMIPK.SearchROIOriX = Convert.ToInt32(StringArray[0]);
                                SMIPK.SearchROIOriY = Convert.ToInt32(StringArray[1]);
                                SMIPK.SearchROIWidth = Convert.ToInt32(StringArray[2]);
                                SMIPK.SearchROIHeight = Convert.ToInt32(StringArray[3]);


                                // Example for enlarging: a crosshair OrgX of 59 from 580 to 1000
                                // gives 101.72, which is rounded up to 102.
                                nTempOrgX = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgX / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                nTempOrgY = (int)Math.Ceiling(m_VPIPK.CrosshairROI.OrgY / (float)m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                m_VPIPK.CrosshairROI.SetPlacement(nTempOrgX, nTempOrgY, 19, 19);

                                // Example: an X of 290 going from 580 to 1000 gives exactly 500.
                                pfTemp.X = (float)(int)(m_VPIPK.CrosshairPoint.X / m_nCameraResolution * SMIPK.CameraResolutionHeight);
                                pfTemp.Y = (float)(int)(m_VPIPK.CrosshairPoint.Y / m_nCameraResolution * SMIPK.CameraResolutionHeight);

                                VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Crosshair X From " + m_VPIPK.CrosshairPoint.X.ToString() + " To " + pfTemp.X.ToString() + ", Crosshair Y From " + m_VPIPK.CrosshairPoint.Y.ToString() + " To " + pfTemp.Y.ToString());
                                m_VPIPK.CrosshairPoint = pfTemp;
                                VisionCommon.RegistryFile.WriteRegistryInt("IPK", "CrosshairX", Convert.ToInt32(m_VPIPK.CrosshairPoint.X));
                                VisionCommon.RegistryFile.WriteRegistryInt("IPK", "CrosshairY", Convert.ToInt32(m_VPIPK.CrosshairPoint.Y));
                            }



                            // The display scale maps image pixels to the picture box. Example: a
                            // 640 pixel wide box showing a 1000 pixel image gives 0.64.
                            if (m_gRedraw != null)
                            {
                                m_gRedraw.Dispose();
                            }
                            m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                            m_gRedraw.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            SMIPK.DisplayZoomScaleX = (float)RedrawPicBox.Width / (float)SMIPK.CameraResolutionWidth;
                            SMIPK.DisplayZoomScaleY = (float)RedrawPicBox.Height / (float)SMIPK.CameraResolutionHeight;
                            // AllVisionZoomScale uses the shared all-vision picture box width from
                            // SMMain rather than this form's box.
                            SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / SMIPK.CameraResolutionWidth);
                            // After ScaleTransform, drawing on m_gRedraw can use image pixel
                            // coordinates directly.
                            m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                            m_DisplayZoomScale = fZoomPlus = SMIPK.DisplayZoomScaleX;

                            // A grab and redraw after resizing refresh the display at the new
                            // scale. The temp and VP resolutions are then synced, using the width
                            // for both axes because the AOIs are square.
                            Grab();
                            Redraw();
                            SMIPK.tempCameraResolutionHeight = SMIPK.CameraResolutionHeight;
                            SMIPK.tempCameraResolutionWidth = SMIPK.CameraResolutionWidth;
                            m_VPIPK.m_CameraResolutionHeight = m_VPIPK.m_CameraResolutionWidth = SMIPK.CameraResolutionWidth;
                        }
                        else //failed to set resolution
                        {
                            // The resolution reverts to the captured value, but the AOI, FOV or
                            // GrabLink settings changed above are not undone.
                            MessageBox.Show("Please set again.");
                            // Example: a failed switch from 1000 to 580 sets both fields back to
                            // 1000, and the resolution file written later records 1000.
                            SMIPK.CameraResolutionWidth = (int)m_nCameraResolution;
                            SMIPK.CameraResolutionHeight = (int)m_nCameraResolution;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text goes both to the debug channel and to the exception
                    // log, tagged with the vision code name followed by Form.
                    SMMain.SendDebugMsg("Exception : " + ex.ToString());
                    ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
                }

                // Zoom and focus come from this form's ZoomLocation and FocusLocation fields, and
                // they are copied only when a motor is connected.
                if (SMIPK.IsConnectMotor)
                {
                    // Moving the zoom invalidates calibration. IsChangeZoom tells the rest of the
                    // program to block production until the system is recalibrated.
                    if (ZoomLocation != SMIPK.ZoomLocation)
                    {
                        SMIPK.IsChangeZoom = true;
                        SMMain.SendStatusMsg(SMIPK.VisionCodeName + " : Please calibrate the system. As safety precaution, the Production button is disabled.");
                    }
                    // These two log lines are written on every save with a motor connected, even
                    // when neither position changed.
                    ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Zoom : Change From  " + SMIPK.ZoomLocation.ToString() + " To " + ZoomLocation.ToString());
                    ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Focus : Change From  " + SMIPK.FocusLocation.ToString() + " To " + FocusLocation.ToString());
                    SMIPK.ZoomLocation = ZoomLocation;
                    SMIPK.FocusLocation = FocusLocation;
                }

                // The marking display button is hidden for snap mode None and shown for any other
                // mode.
                this.DisplayMarkingRdButton.Visible = (SMIPK.m_SnapMode == VisionCommon.SnapModeMarking.None ? false : true);
                // The text is set only for Marking and UnitCrack, and only while inspection
                // settings are off. Other modes keep the current text.
                if (!SMMain.IsUseInspectionSetting)
                {
                    if (SMIPK.m_SnapMode == SnapModeMarking.Marking)
                    {
                        DisplayMarkingRdButton.Text = "Marking";
                    }
                    else if (SMIPK.m_SnapMode == SnapModeMarking.UnitCrack)
                    {
                        DisplayMarkingRdButton.Text = "Unit Crack";
                    }
                }

                // Crack and contamination are set to don't-care when there is no snap mode, or
                // when inspection settings are off.
                if (SMIPK.m_SnapMode == SnapModeMarking.None || (SMIPK.m_SnapMode != SnapModeMarking.None && !SMMain.IsUseInspectionSetting))
                {
                    SMIPK.DontCare_BlackCrack = true;
                    SMIPK.DontCare_WhiteCrack = true;

                    SMIPK.DontCare_BlackContam = true;
                    SMIPK.DontCare_WhiteContam = true;
                }
                // The resolution and recipe files are written last, after every SMIPK value above
                // is final. The server copy is sent only when SECS/GEM is on.
                VisionCommon.CameraResolution.WriteResolutionXML();
                VisionCommon.RecipeFile.WriteVisionRecipeXML();


                if (SMMain.r_IsSECSGEMON)
                {
                    VisionCommon.RecipeFile.WriteToServer();
                }

                // SetOfflineMode runs after the files are written. The live button is then enabled
                // and IsUpdateAllVisionHandler is raised.
                SetOfflineMode();

                LiveTSbtn.Enabled = true;
                SMIPK.IsUpdateAllVisionHandler = true;




            }
            catch (Exception ex)
            {
                // Any exception that escapes the inner try ends here. The user sees only
                // ex.Message, while the debug channel gets the full text. Changes already made to
                // SMIPK or to the hardware are not rolled back.
                SMMain.SendDebugMsg(ex.ToString());
                MessageBox.Show("Failed to save camera settings: " + ex.Message);
            }
        }
    }
}
