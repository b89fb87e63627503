/*
 * Returns the form from setting mode, or any other mode, to offline mode. SetOfflineMode clears
 * the mode flags on SMIPK and SMMain, moves the motor back when needed, resets the toolbar and
 * display controls, reattaches the ROI and finally sets IsUpdateUI.
 */
using System;
using System.Windows.Forms;
using VisionCommon.Interface;
using VisionCommon;
namespace IPK {
    public partial class IPKForm : Form, IVisionModule {
        #region UI Update
        /// <summary>
        /// When not in setting mode the click enters it; otherwise it drops to offline mode.
        /// </summary>
        private void SettingTSBtn_Click(object sender, EventArgs e) {
            if(!SMIPK.IsSettingMode)
                SetSettingMode();
            else
                SetOfflineMode();
        }
        public void SetOfflineMode() {
            SMIPK.IsOfflineMode = true;
            SMIPK.IsSettingMode = false;
            SMIPK.IsCalibrationMode = false;
            SMIPK.IsCameraMode = false;
            SMIPK.IsSetupMode = false;
            SMIPK.IsDrawZoomROI = false;
            SMMain.IsShowAOI = false;

            // This runs before CameraTSBtn.Checked is cleared below; moving that line earlier
            // would skip the motor return.
            if(CameraTSBtn.Checked && SMIPK.IsConnectMotor) {
                ShowMovingMotorSplash();
                MoveOriginalLocation();
                CheckZoomLocation();
                CloseMovingMotorSplash();
            }

            chbDispMaxEdgeDepth.Checked = false;

            // Each mode button is re-enabled and unchecked, so any mode can be chosen next.
            SettingTSBtn.Enabled = true;
            SettingTSBtn.Checked = false;

            CalibrationTSBtn.Enabled = true;
            CalibrationTSBtn.Checked = false;

            CameraTSBtn.Enabled = true;
            CameraTSBtn.Checked = false;

            SetupTSBtn.Enabled = true;
            SetupTSBtn.Checked = false;

            FunctionTSDDB.Enabled = true;

            RepeatabilityTSBtn.Enabled = true;
            AutoSearchTSBtn.Enabled = true;

            AttachROI();

            InfoTabControl.SelectedTab = InfoPage;
            RedrawPicBox.Select();
            DisplayGroupBox.Enabled = true;
            DisplayNormalRdButton.Checked = true;
            DisplayMarkingRdButton.Checked = false;
            ShowCircleGaugeChkBox.Checked = false;

            // IsUpdateUI is set only after TBTimer stops and all controls are reset.
            TBTimer.Enabled = false;
            SMIPK.IsUpdateUI = true;
        }
        #endregion
    }
}
