// Pending parts (helper h2): fields of other helpers' types whose types are the image/vision stand-in's,
// declared so that the build shows the errors of those types; to be folded in at merge.
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    public static partial class SMIPK
    {
        public static TemplateInfo[] Template;
    }
}
