/*
 * Handles several IPK form actions. It copies the active template's learn image into a new
 * timestamped relearn folder, opens the manual-mode or Mitsubishi motor controller dialog, and
 * opens the fail category dialog. It swaps two overlapping setting panels and previews the
 * contamination threshold into the calibration image as the operator types. It maps the ROI
 * checklist items onto display flags of m_VPIPK and then raises SMIPK.IsUpdateUI. It also starts
 * Repeatability on a worker thread.
 */
using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using VisionCommon.MitsubishiMotorController;
using SRMControl;

namespace IPK
{
	public partial class IPKForm : Form, IVisionModule
	{
		/// <summary>
		/// Takes its only input, the template number, from SMIPK.TemplateNo and leaves the learn
		/// image itself untouched; only a copy is placed in the relearn folder.
		/// </summary>
		public void TemplateRelearn()
		{
			string text = string.Empty;
			// The folder name is the relearn base path plus a 14-digit year-to-second stamp, so
			// two calls in the same second share one folder and the copy overwrites the earlier
			// file.
			text = SMPath.IPK.Image.RelearnTemplateImage() + DateTime.Now.ToString("yyyyMMddHHmmss");
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			// Only template numbers 0 to 3 copy anything. Any other number returns after the
			// folder has already been created, leaving it empty.
			switch (SMIPK.TemplateNo)
			{
				case 0:
					File.Copy(SMPath.IPK.Test.LearnBMP(0), text + "\\Template_" + SMIPK.TemplateNo + "_Learn.bmp", true);
					return;
				case 1:
					File.Copy(SMPath.IPK.Test.LearnBMP(1), text + "\\Template_" + SMIPK.TemplateNo + "_Learn.bmp", true);
					return;
				case 2:
					File.Copy(SMPath.IPK.Test.LearnBMP(2), text + "\\Template_" + SMIPK.TemplateNo + "_Learn.bmp", true);
					return;
				case 3:
					File.Copy(SMPath.IPK.Test.LearnBMP(3), text + "\\Template_" + SMIPK.TemplateNo + "_Learn.bmp", true);
					return;
				default:
					return;
			}
		}

		private void StepManualTSBtn_Click(object sender, EventArgs e)
		{
			// With the motorized LED option off, the generic manual mode dialog is shown.
			// Otherwise the motor controller UI is bound to this form's m_Mits instance.
			if (!SMMain.MitsubishiMotorizedLED)
			{
				this.m_ManualModeForm = new ManualModeSelectionForm();
				this.m_ManualModeForm.ShowDialog(this);
				this.m_ManualModeForm.Dispose();
			}
			else
			{
				ControllerUI controllerUI = new ControllerUI(SMIPK.MitsMotorAxis);
				controllerUI.MitsubishiMotor = this.m_Mits;
				controllerUI.ShowDialog(this);
				controllerUI.Dispose(); 
				// Set only after the modal dialog has closed, so it stays false while the
				// controller UI is open.
				isUsingMitsMotorUI = true;
			}
		}

		private void FailCategoriesTSBtn_Click(object sender, EventArgs e)
		{
			this.m_FCPForm = new FailCategoryPriorities(VisionCode.IPK);
			this.m_FCPForm.ShowDialog();
			this.m_FCPForm.Dispose();
		}

		private void btnGoDetailLengthSetting_Click(object sender, EventArgs e)
		{
			// The two group boxes are swapped by z-order alone, and btnDetailBackToMain_Click
			// reverses it.
			this.gbDetailLengthSetting.BringToFront();
			this.gbUnitEdgeMethod.SendToBack();
		}
		private void btnDetailBackToMain_Click(object sender, EventArgs e)
		{
			this.gbUnitEdgeMethod.BringToFront();
			this.gbDetailLengthSetting.SendToBack();
		}

		// Contamination Threshold setting
		private void txbBlackContamThreshold_TextChanged(object sender, EventArgs e)
		{
			// The Focused check means text changes made while the box lacks focus never reach the
			// trackbar or image. Only whole numbers 0 to 254 pass; for example, "255", "-1" or
			// "abc" leave the display unchanged.
			m_nSettingContamThreshold = 0;
			if (this.txbBlackContamThreshold.Focused && int.TryParse(this.txbBlackContamThreshold.Text, out m_nSettingContamThreshold) && m_nSettingContamThreshold <= 254 && m_nSettingContamThreshold >= 0)
			{
				ContamThresholdTB.Value = m_nSettingContamThreshold;
				// The result always goes to bwCalibration. The source is the rotated image once
				// presetting inspection is done, else the main image. The second-snap images are
				// used only when inspection setting is on, the snap mode is not Normal and
				// FirstSnap_BlackContam is false.
				if (SMMain.IsUseInspectionSetting)
				{
					if (SMIPK.m_SnapMode != SnapModeMarking.Normal)
					{
						if (SMIPK.FirstSnap_BlackContam)
						{
							if (IsPresettingInspectionDone)
							{
								EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
							}
							else
							{
								EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
							}
						}
						else
						{
							if (IsPresettingInspectionDone)
							{
								EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
							}
							else
							{
								EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
							}
						}
					}
					else
					{
						if (IsPresettingInspectionDone)
						{
							EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
						}
						else
						{
							EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
						}
					}
				}
				else
				{
					if (IsPresettingInspectionDone)
					{
						EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
					}
					else
					{
						EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
					}
				}
				// Runs after the threshold so the overlay shows the new binary image at the
				// current zoom.
				m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
			}

		}
		
		private void clbDisplayROICosmetic_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// FindStringExact returns -1 when no item matches, which makes GetItemCheckState
				// throw. The catch then turns both chip-in flags off. Purple chip-in follows the
				// same item only when purple zone inspection is enabled.
				m_VPIPK.IsShowChipInROI = (clbDisplayROICosmetic.GetItemCheckState(clbDisplayROICosmetic.FindStringExact("chip in")) == CheckState.Checked);
				if (SMMain.IsInspectPurpleZoneChip)
				{
					m_VPIPK.IsShowPurpleChipInROI = (clbDisplayROICosmetic.GetItemCheckState(clbDisplayROICosmetic.FindStringExact("chip in")) == CheckState.Checked);
				}
				else
				{
					m_VPIPK.IsShowPurpleChipInROI = false;
				}
			}
			catch (System.ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowChipInROI = false;
				m_VPIPK.IsShowPurpleChipInROI = false;
			}

			try
			{
				m_VPIPK.IsShowChipOutROI = (clbDisplayROICosmetic.GetItemCheckState(clbDisplayROICosmetic.FindStringExact("chip out")) == CheckState.Checked);
			}
			catch (System.ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowChipOutROI = false;
			}

			try
			{
				m_VPIPK.IsShowContamROI = (clbDisplayROICosmetic.GetItemCheckState(clbDisplayROICosmetic.FindStringExact("contam")) == CheckState.Checked);
			}
			catch (System.ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowContamROI = false;
			}

			try
			{
				m_VPIPK.IsShowCrackROI = (clbDisplayROICosmetic.GetItemCheckState(clbDisplayROICosmetic.FindStringExact("crack")) == CheckState.Checked);
			}
			catch (System.ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowCrackROI = false;
			}

			SMIPK.IsUpdateUI = true;
		}
		private void clbDisplayROIMark_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// FindString matches case-insensitively on prefix, unlike the exact lookups for
				// the cosmetic list, so the first item starting with this text is used.
				m_VPIPK.IsShowMarkCompROI = (clbDisplayROIMark.GetItemCheckState(clbDisplayROIMark.FindString("mark comp.")) == CheckState.Checked);
			}
			catch (ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowMarkCompROI = false;
			}

			try
			{
				m_VPIPK.IsShowExtraMarkROI = (clbDisplayROIMark.GetItemCheckState(clbDisplayROIMark.FindString("extra mark")) == CheckState.Checked);
			}
			catch (ArgumentOutOfRangeException Ex)
			{
				m_VPIPK.IsShowExtraMarkROI = false;
			}

			SMIPK.IsUpdateUI = true;
		}


		private void RepeatabilityTSBtn_Click(object sender, EventArgs e)
		{
			// Each click creates and starts a new thread and replaces the stored reference, so
			// Repeatability runs off the UI thread.
			RepeatabilityThread = new Thread(Repeatability);
			RepeatabilityThread.Start();
		}
	}
}
