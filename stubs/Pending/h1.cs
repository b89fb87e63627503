// Pending parts of types owned by other helpers, needed by h1's SMIPK (folded in at merge).
namespace VisionCommon
{
    // Owner h7: one template slot's learnt data.
    public partial class TemplateInfo { }

    // Owner h3: the six-yield chip record of one unit (the type of VisionProcess.Chip6YieldInfo).
    public partial class ChipInfo6Yield { }
}
