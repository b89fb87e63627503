// Stand-in for the OnScreenMeasure measuring window: a plain form.
namespace OnScreenMeasure
{
    public partial class MeasureForm : System.Windows.Forms.Form { }
}
