// Stand-ins for the VisionCommon library's dialogs (learn, result, settings forms): plain forms that
// hold and return the values their callers read; the learn forms learn from the image they are handed.
using System.Windows.Forms;

namespace VisionCommon
{
    public partial class FailCategoryPriorities : Form { }
    public partial class ManualModeSelectionForm : Form { }
    public partial class OuterEdgeSettings : Form { }
}
namespace VisionCommon.Marking
{
    public partial class MarkingResultForm : Form { }
}
namespace VisionCommon.Learn
{
    public partial class LearnEmptyMultiForm : Form { }
    public partial class LearnMarkingForm : Form { }
    public partial class LearnOrientationForm : Form { }
    public partial class LearnPackageForm : Form { }
    public partial class LearnPackageWithoutGaugeForm : Form { }
}
namespace VisionCommon.SubROI
{
    public partial class SubROIResult : Form { }
    public partial class SubROISettingForm : Form { }
}
