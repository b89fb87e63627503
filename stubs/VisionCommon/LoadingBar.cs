// Stand-in for the VisionCommon library's loading splash (GeneralLoadingBar): a plain form that
// shows its message with a running bar while the caller works.
using System.Windows.Forms;

namespace VisionCommon
{
    public partial class GeneralLoadingBar : Form
    {
        public GeneralLoadingBar(string message)
        {
            Text = message;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Width = 300;
            Height = 90;
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill });
            Controls.Add(new Label { Text = message, Dock = DockStyle.Top });
        }

        public void StartLoading() { Show(); }

        public void CloseLoading() { Close(); }
    }
}
