/*
 * Refreshes the IPK form's ROI overlays and its result labels. AttachROI rebinds the crosshair,
 * search, train and zoom ROIs to m_VPIPK.bwMain and rescales the zoom ROI for a new camera
 * resolution. UpdateParameter copies the last die result from m_VPIPK.CurrentDieInfo, with SMIPK
 * settings, into labels, showing "-----" for any check that is off or does not apply. Both methods
 * only read state that m_VPIPK and SMIPK hold, so the labels show whatever the last inspection
 * left there.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Euresys.Open_eVision_1_2;

using VisionCommon;
using SRMControl;

namespace IPK 
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Each ROI is detached and then attached to bwMain, so it ends up bound to bwMain whatever
        /// it was attached to before. The zoom ROI is rescaled before it is reattached.
        /// </summary>
        void AttachROI()
        {
            //ROI부착
            ((EBaseROI)m_VPIPK.CrosshairROI).Detach();
            ((EBaseROI)m_VPIPK.CrosshairROI).Attach(m_VPIPK.bwMain);

            ((EBaseROI)m_VPIPK.SearchROI).Detach();
            ((EBaseROI)m_VPIPK.SearchROI).Attach(m_VPIPK.bwMain);

            ((EBaseROI)m_VPIPK.TrainROI).Detach();
            ((EBaseROI)m_VPIPK.TrainROI).Attach(m_VPIPK.bwMain);

            //ZoomIn
            nTempOrgX = (int)Math.Ceiling(((float)((EBaseROI)m_VPIPK.ZoomROI).OrgX / (float)SMIPK.tempCameraResolutionHeight * SMIPK.CameraResolutionHeight));
            // Like OrgX above, every zoom coordinate is scaled by CameraResolutionHeight /
            // tempCameraResolutionHeight, the height ratio even for X and Width, and rounded up.
            // With OrgY 101, old height 480 and new height 960 the result is 202. With the ratio
            // reversed it is ceil(50.5) = 51.
            nTempOrgY = (int)Math.Ceiling(((float)((EBaseROI)m_VPIPK.ZoomROI).OrgY / (float)SMIPK.tempCameraResolutionHeight * SMIPK.CameraResolutionHeight));
            nTempWidth = (int)Math.Ceiling(((float)((EBaseROI)m_VPIPK.ZoomROI).Width / (float)SMIPK.tempCameraResolutionHeight * SMIPK.CameraResolutionHeight));
            nTempHeight = (int)Math.Ceiling(((float)((EBaseROI)m_VPIPK.ZoomROI).Height / (float)SMIPK.tempCameraResolutionHeight * SMIPK.CameraResolutionHeight));

            ((EBaseROI)m_VPIPK.ZoomROI).SetPlacement(nTempOrgX, nTempOrgY, nTempWidth, nTempHeight);

            ((EBaseROI)m_VPIPK.ZoomROI).Detach();
            ((EBaseROI)m_VPIPK.ZoomROI).Attach(m_VPIPK.bwMain);
        }


        #region UpdateParameter
        /// <summary>
        /// Each block fills one label from the current result. Most blocks also blank the label
        /// when the die was classed Empty, since CurrentDieInfo then holds no die measurement.
        /// </summary>
        void UpdateParameter()
        {
            //OffSet
            if (SMIPK.IsCheckScore)
            {
                if (SMIPK.CurrentDieResult == VisionCategory.Empty)
                {
                    //Matcher Position
                    if (m_VPIPK.EmptyMatcher.NumPositions > 0)
                    {
                        // This shows the EmptyMatcher score, because the empty check found its
                        // position in EmptyMatcher. The status message below reports the same
                        // EmptyMatcher score.
                        OffsetScoreLbl.Text = m_VPIPK.EmptyMatcher.GetPosition(0).Score.ToString("0.00 %");

                        // The status message is sent only when emptiness is decided by matcher
                        // score. The "%" format multiplies by 100, so a score of 0.87 is sent as
                        // 87.00 %.
                        if(SMIPK.EmptyMethod == eEmptyMethod.Matcher_Score)
                        {
                            SMMain.SendStatusMsg(SMIPK.VisionCodeName + " : Empty Matcher Score " +
                                m_VPIPK.EmptyMatcher.GetPosition(0).Score.ToString("0.00 %") + ". Setting Score " +
                                SMIPK.m_fPassScore.ToString("0.00 %"));
                        }
                    }
                    else
                    {
                        OffsetScoreLbl.Text = "-----";
                    }
                }
                else
                {
                    // A die score of 0.9512 shows as "95.12 %".
                    OffsetScoreLbl.Text = m_VPIPK.CurrentDieInfo.Score.ToString("0.00 %");
                }
            }
            else
            {
                OffsetScoreLbl.Text = "-----";
            }

            //Angle
            if (SMIPK.IsCheckAngle && SMIPK.CurrentDieResult != VisionCategory.Empty)
            {
                AngleLbl.Text = m_VPIPK.CurrentDieInfo.Angle.ToString("0.00 ˚");
            }
            else
            {
                AngleLbl.Text = "-----";
            }

            //Contam
            if (SMIPK.IsCheckContam && SMIPK.CurrentDieResult != VisionCategory.Empty)
            {
                // Contam is scaled by one pixel's width times height to turn a pixel count into an
                // area. With 50 pixels of 2 by 3 um it shows 300.00 um².
                lblContamResult.Text = ((m_VPIPK.CurrentDieInfo.Contam * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um)).ToString("0.00 um²");
            }
            else
            {
                lblContamResult.Text = "-----";
            }

            //Crack
            if (SMIPK.IsCheckCrack && SMIPK.CurrentDieResult != VisionCategory.Empty)
            {
                // Crack is multiplied by pixel width only, so it is shown as a length, not an
                // area.
                lblCrackResult.Text = ((m_VPIPK.CurrentDieInfo.Crack * m_VPIPK.Calibration.PixelWidth_um)).ToString("0.00 um");
            }
            else
            {
                lblCrackResult.Text = "-----";
            }

            //CWArea
            if (SMIPK.IsCheckAdhesive && SMIPK.CurrentDieResult != VisionCategory.Empty)
            {
                lblDieBackResult.Text = ((m_VPIPK.CurrentDieInfo.CWArea * m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um)).ToString("0.00 μm²");
            }
            else
            {
                lblDieBackResult.Text = "-----";
            }
            
            //Width and Height
            if (SMIPK.CurrentDieResult != VisionCategory.Empty)
            {
                // m_sfCurrSize is shown with no calibration factor applied here.
                lblWidthResult.Text = (m_sfCurrSize.Width).ToString("0.00 μm"); ;
                lblHeightResult.Text = (m_sfCurrSize.Height).ToString("0.00 μm");
            }
            else
            {
                lblWidthResult.Text = "-----";
                lblHeightResult.Text = "-----";
            }

            //Chip-In Length and Depth
            if (SMIPK.IsCheckRedZoneChip || SMIPK.IsCheckCornerChip1)
            {
                // Unlike the blocks above, this one is not skipped for an Empty die. Depth goes
                // into lblChipInWidth.
                lblChipInWidth.Text = (m_VPIPK.CurrentDieInfo.ChipInDepth).ToString("0.00 um");
                lblChipInLength.Text = (m_VPIPK.CurrentDieInfo.ChipInLength).ToString("0.00 um");
            }
            else
            {
                lblChipInWidth.Text = "-----";
                lblChipInLength.Text = "-----";
            }

            //이질적 결함 추가 (2014-10-03)
            //Red Zone Chip In 앞에 안쪽으로 들어간 패턴을 추가 찾음.
            if (SMMain.CustomerCode == "LANLETOR" && SMIPK.IsCheckChipInnerLength)
            {
                if (SMIPK.ChipDepthUnit_A == "um")
                {
                    // This label shows the template's MinChipWidthValue_A setting, not a measured
                    // value.
                    lblInnerChipDepthResult.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A.ToString("0.00um");
                }
                else
                {
                    // Dividing by 100 cancels the multiply by 100 of the "%" format, so a setting
                    // of 25 shows as "25.00%".
                    lblInnerChipDepthResult.Text = (SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A/100.0f).ToString("0.00%");
                }
                
                lblInnerChipLengthResult.Text = (m_VPIPK.CurrentDieInfo.InnerChipLength).ToString("0.00um");
            }
            else
            {
                lblInnerChipDepthResult.Text = "-----";
                lblInnerChipLengthResult.Text = "-----";
            }
        }
        #endregion
    }
}
