// Stand-in for the VisionCommon library's recipe, registry and log files: real behaviour,
// files under the data folder that SMPath names.
namespace VisionCommon
{
    public static partial class RecipeFile { }
}
