/*
 * Restores the form's controls after production mode and shuts down hardware when the form closes.
 * ResetProductionMode clears defect display and re-enables the toolbar buttons, gating some on
 * live-view, setting-mode and mark-inspection state. On closing, the lights are set to zero
 * intensity, then the live thread is stopped, then IO scanning. CloseSocket separately closes the
 * socket server.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using SRMControl;
using VisionCommon;
using ChippingCommon;


namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region RP7 Mode
        public void ResetProductionMode()
        {
            IsShowDefect = false;
           
            StepManualTSBtn.Enabled = true;
            if (VisionCommon.SMIPK.IsMarkInspection)
                LearnMarkingTSBtn.Enabled = true;

            // Grab is re-enabled only when live view is off.
            if (!m_IsLive)
                GrabTSbtn.Enabled = true;
            LiveTSbtn.Enabled = true;
            if (!VisionCommon.SMIPK.IsSettingMode)
                CalibrationTSBtn.Enabled = true;
            InspectionSettingTSBtn.Enabled = true;
            SetupTSBtn.Enabled = true;
            SettingTSBtn.Enabled = true;

            FunctionTSDDB.Enabled = true;
            RepeatabilityTSBtn.Enabled = true;
            AutoSearchTSBtn.Enabled = true;
            LearnTSBtn.Enabled = true;
            LearnEdgeTSBtn.Enabled = true;
            LearnEmptyTSBtn.Enabled = true;
            CameraTSBtn.Enabled = true;
            btnSubROIs.Enabled = true;
            ZoomGroupBox.Enabled = true;
            btnMarking.Enabled = true;
        }
        #endregion

        #region Exit
        private void Vision4BForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A light error is shown to the user but does not stop shutdown, so the live thread
            // and IO scan are still stopped.
            try
            {
                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    // Each light source is zeroed only if its own flag is on.
                    if (SMMain.IsIPKDLON)
                        LEDI_Control.SetIntensity(LightSourceCode.CODE_RFA, Convert.ToByte(0));
                    if (SMMain.IsIPKSPON)  
                        LEDI_Control.SetIntensity(LightSourceCode.CODE_RFT, Convert.ToByte(0));
                }                
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }

            StopLiveThread();

            if (SMMain.IsIPKVisionON)
                m_IPKIO.StopScanIO();
        }

        public void CloseSocket()
        {
            m_WinsockServer.CloseSockets();
        }
        #endregion
    }
}
