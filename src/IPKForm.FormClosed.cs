using System.Windows.Forms;
using VisionCommon;

namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        private void Vision4BForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stop live display first when the window closes, and the display loop with it.
            StopLiveThread();
            UpdateTimer.Enabled = false;

            if (SMMain.IsIPKVisionON)
            {
                // The IO scan runs only while the station is on, so stopping it is skipped
                // otherwise.
                m_IPKIO.StopScanIO();
            }
        }
    }
}
