/*
 * Adds one static mutex to the vision form, shared across all its instances.
 */
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;

using VisionCommon;
using VisionCommon.Interface;
using SRMControl;


namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        private static Mutex imageMutex = new Mutex();
    }
}
