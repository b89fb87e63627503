#region Using Directives

using System;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Define;
using Common;
using CommonVision;
using Common.IO;
using VisionCommon.Interface;
using VisionCommon.Algorithm;
using Common.Runtime;
using System.Threading;
using VisionCommon.Algorithm.IniFile;
using VisionCommon.UI;
using VisionCommon.Database;
using VisionCommon.Window;
using VisionCommon.UI.CutLineAlign;
using Common.Pattern;
using VisionCommon.Algorithm.Inspection.GreenHoleInspect;
using VisionCommon.FrameGrabber;
using VisionCommon.UI.LocalAlignWindow;
using VisionCommon.UI.InspectionDefectSummaryWindow;
using VisionCommon.UI.InspectionHoleData;
using Common.Win32.MMSYSTEM;
using GUI.Ftp;
using VisionCommon.Algorithm.SRM;
using VisionCommon.UI.CutLineInspection;
using GUI.Ftp.Agent;
using SRMControl;
using CommonVision.SRCControl;
using Open_eVision_NetApi;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using VisionCommon.UI.InspectionErrData;
using VisionCommon.UI.InspectionMachineWindow;
using VisionCommon.UI.MarkInspection.ProcessMark;
using VisionCommon.UI.ImageDisplayWindow;
using VisionCommon.Standard;
using CoreVission;
using VisionCommon.Algorithm.Inspection;
using VisionCommon.UI.ManualRecipeCorrection;

#endregion

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Holds only the most recently started search thread; each click overwrites it, so an
        /// earlier thread that is still running is no longer referenced here.
        /// </summary>
        private Thread AutoSearchThread;
        private void AutoSearchTSBtn_Click(object sender, EventArgs e)
        {
            // AutoSearchMarking runs on a new worker thread, so the UI thread keeps pumping
            // messages during the search. Any control access from that method must be marshalled
            // back with Invoke or BeginInvoke.
            AutoSearchThread = new Thread(new ThreadStart(AutoSearchMarking));
            AutoSearchThread.Start();
        }
    }
}
