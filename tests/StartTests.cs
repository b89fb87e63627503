/*
 * Checks that starting the form brings up its worker threads, its update timer and a listener on
 * port 9005, and that closing it stops all three. It also checks that the pages hold their
 * controls where expected.
 */
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IPK.Tests
{
    [Collection("UI")]
    public class StartTests
    {
        [Fact]
        public void StartRunsTheModuleAndClosingEndsIt()
        {
            IPKForm form = Module.Start();
            // The threads are taken before closing, so their end can still be checked once the
            // form is gone.
            Thread io = Module.Get<Thread>(Module.Get<IPKIO>(form, "m_IPKIO"), "m_Thread");
            Thread live = Module.Get<Thread>(form, "LiveThread");
            Assert.True(io.IsAlive);
            Assert.True(live.IsAlive);
            Assert.True(Module.Get<System.Windows.Forms.Timer>(form, "UpdateTimer").Enabled);
            // The connection succeeds only while the module is listening.
            using (var handler = new TcpClient(Host.HandlerAddress, 9005)) Assert.True(handler.Connected);

            Module.Close(form);
            // Join returns false if the thread has not ended within five seconds.
            Assert.True(io.Join(5000));
            Assert.True(live.Join(5000));
            // After closing, nothing listens on the port, so the connection is refused.
            Assert.Throws<SocketException>(() => new TcpClient(Host.HandlerAddress, 9005));
        }

        [Fact]
        public void EveryPageHoldsItsControls()
        {
            IPKForm form = Module.Start();
            try
            {
                // Info page: the result table and the template pictures
                var info = Module.Control<TabPage>(form, "InfoPage");
                // Same checks the direct parent, while Contains below accepts a control at any
                // depth.
                Assert.Same(info, Module.Control<PictureBox>(form, "TrainDiePicBox").Parent);
                Assert.True(Module.Control<TabPage>(form, "tpInfoMain").Contains(Module.Control<Label>(form, "OffsetScoreLbl")));
                // Setting page: the chip and contamination groups, filled on entering setting mode
                Assert.True(Module.Control<Panel>(form, "ChipPanel").Contains(Module.Control<GroupBox>(form, "gbChipROI")));
                Assert.True(Module.Control<GroupBox>(form, "ContaminationGB").Contains(Module.Control<TrackBar>(form, "CWThresholdTB")));
                Module.Click(form, "SettingTSBtn");
                // The item count is checked only after entering setting mode.
                Assert.Equal(2, Module.Control<ComboBox>(form, "ChipOutColorComboBox").Items.Count);
                Assert.Equal(Module.Control<TrackBar>(form, "CWThresholdTB").Value.ToString(), Module.Control<TextBox>(form, "CWThresholdTxtBox").Text);
            }
            finally { Module.Close(form); }
        }
    }
}
