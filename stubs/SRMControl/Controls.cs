// Stand-in for the SRMControl custom controls: subclasses of the WinForms controls they stand for.
namespace SRMControl
{
    public partial class SRMButton : System.Windows.Forms.Button { }
    public partial class SRMLabel : System.Windows.Forms.Label { }
}
