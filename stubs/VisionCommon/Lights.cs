// Stand-in for the VisionCommon library's LED light controller (LEDI_Control): a plain stand-in
// that keeps the intensity each light was set to.
using System.Collections.Generic;

namespace VisionCommon
{
    public static partial class LEDI_Control
    {
        public static readonly Dictionary<LightSourceCode, byte> Intensity = new Dictionary<LightSourceCode, byte>();

        public static void SetIntensity(LightSourceCode light, byte intensity)
        {
            lock (Intensity) Intensity[light] = intensity;
        }
    }
}
