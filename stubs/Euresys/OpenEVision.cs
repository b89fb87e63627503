// Stand-in for Euresys Open eVision 1.2 (images, ROIs, EasyImage, matcher, OCV, gauges): images hold
// real 8-bit pixels, ROIs keep their placement and parent, and the matcher finds a learned pattern
// by an exhaustive search with a normalised score.
namespace Euresys.Open_eVision_1_2
{
    public partial class EImageBW8 { }
    public partial class EMatcher { }
    public partial class EFoundPattern { }
    public partial class EOCVChar { }
    public partial class EOCVText { }
    public partial class EPoint { }
}
