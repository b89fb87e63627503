/*
 * Runs AutoSearchMarking on a new thread when AutoSearchTSBtn is clicked, so the click handler
 * returns at once.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using VisionCommon;
using Common;
using VisionCommon.Interface;
using System.Threading;
using SRMControl;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;

#endregion

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        private void AutoSearchTSBtn_Click(object sender, EventArgs e)
        {
            // Each click creates a new thread and replaces the one stored in AutoSearchThread.
            AutoSearchThread = new Thread(new ThreadStart(AutoSearchMarking));
            AutoSearchThread.Start();
        }
    }
}
