// Stand-in for the Euresys MultiCam frame-grabber driver: a plain stand-in with no board behind it.
namespace EuresysMultiCam.MultiCam
{
    public partial class MC
    {
        public struct SIGNALINFO { }
        public delegate void CALLBACK(ref SIGNALINFO signalInfo);
    }
}
