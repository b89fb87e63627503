// Pending parts of types other helpers own, which h4's stand-ins need (folded in at merge).
using System.Collections.Generic;
using System.Drawing;

namespace VisionCommon
{
    // h1's enums (enums cannot be partial): empty here so the device stand-ins compile; drop these
    // two lines at merge in favour of h1's full enums.
    public enum LightSourceCode { }
}
