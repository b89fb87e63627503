// Stand-in for the VisionCommon library's recipe, registry and log files: real behaviour,
// files under the data folder that SMPath names.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Win32;

namespace VisionCommon
{
    // Each recipe file is XML in the recipe folder (SMPath.Main.RecipePath + SMMain.r_Recipe) and
    // holds a named set of SMIPK values and of values of each SMIPK.Template[i], one element per
    // value, arrays and lists as a list of Item elements. A Read of a missing file leaves the
    // values as they are. The vision code argument names this module's vision; all codes share
    // one set of files.
    public static partial class RecipeFile
    {
        const string VisionRecipeFile = "VisionRecipe.xml";
        const string VisionParameterFile = "VisionParameterSetting.xml";
        const string TemplateRecipeFile = "TemplateRecipe.xml";
        const string MarkRecipeFile = "MarkRecipe.xml";
        const string InnerAverageFile = "InnerAverage.xml";
        const string FailCategoriesFile = "FailCategories.xml";

        // Camera, lights, lens, search ROI, pocket pattern, and the snap-mode choices.
        static readonly string[] VisionRecipeSMIPK =
        {
            "CameraResolutionWidth", "CameraResolutionHeight", "m_FOVMode", "nEnableAOI", "m_SnapMode",
            "CameraGain", "CameraGain2", "CameraGain3", "CameraGainVertGrindingUnit",
            "CameraShutter", "CameraShutter2", "CameraShutter3", "CameraShutterVertGrindingUnit",
            "ChannelAdjustGain", "ChannelAdjustOffset",
            "IPKDLIntensity", "IPKDLIntensity2", "IPKDLIntensity3", "IPKDLIntensityVertGrindingUnit",
            "IPKSPIntensity", "IPKSPIntensity2", "IPKSPIntensity3", "IPKSPIntensityVertGrindingUnit",
            "ZoomLocation", "FocusLocation",
            "SearchROIOriX", "SearchROIOriY", "SearchROIWidth", "SearchROIHeight",
            "PocketPatternMatchSizeX", "PocketPatternMatchSizeY", "PocketPatternMatchCenterX", "PocketPatternMatchCenterY",
            "PatternMatchingMinAngle", "PatternMatchingMaxAngle",
            "FirstSnap_BlackChip", "FirstSnap_WhiteChip", "FirstSnap_BlackChipOut", "FirstSnap_WhiteChipOut",
            "FirstSnap_BlackCrack", "FirstSnap_WhiteCrack", "FirstSnap_BlackContam", "FirstSnap_WhiteContam",
            "FirstSnap_Marking",
            "DontCare_BlackChip", "DontCare_WhiteChip", "DontCare_BlackChipOut", "DontCare_WhiteChipOut",
            "DontCare_BlackCrack", "DontCare_WhiteCrack", "DontCare_BlackContam", "DontCare_WhiteContam",
            "DontCare_Marking",
        };

        // The Setting page: which checks run and their limits and units.
        static readonly string[] VisionParameterSMIPK =
        {
            "IsMarkInspection", "IsCheckScore", "m_fPassScore", "IsCheckAngle", "m_fPassAngle", "m_fEmptyScore",
            "IsCheckDieSize", "m_fMaxDieSizeTolerance", "m_fMinDieSizeTolerance",
            "IsCheckPinDiameter", "m_fMaxPinDiameter", "m_fMinPinDiameter", "IsCheckPinLocation",
            "PinLocationTL", "PinLocationTR", "PinLocationBL", "PinLocationBR",
            "IsCheckPinOrientation", "m_fPinOrientationScore",
            "IsCheckMarkPresent", "IsCheckMarkScore", "IsCheckMarkTouchEdge", "IsCheckNoMark", "IsCheckOrientation",
            "MarkShiftEdgeLimit", "isPreProcessMarking", "IsWhiteFont",
            "IsCheckExtraMark", "IsCheckExtraMarkMinArea", "IsCheckExtraMarkMinLength", "IsCheckExtraMarkMinWidth",
            "IsCheckSubROI", "IsCheckOutermostDieEdge", "IsUsePocketForEdge", "IsUsingLineGauge", "IsUseUnitEdge",
            "IsUseChipROI", "IsAutoSearchMotorizeLED", "IsTurnOn6Yield",
            "IsCheckRedZoneChip", "IsCheckYellowZoneChip", "YellowChipCompensation", "ChipInCompensate_Pixel",
            "fChipInROICompensation", "fChipInROITopCompensation", "fChipInROIBottomCompensation",
            "fChipInROILeftCompensation", "fChipInROIRightCompensation", "fPurpleChipInROICompensation",
            "IsCheckChipLength", "IsCheckChipWidth", "IsCheckChipArea", "IsCheckChipAccum",
            "IsCheckChipOutLength", "IsCheckChipOutWidth", "bIsChipAnd", "bIsChipOutAnd",
            "IsCheckCornerChip", "IsCheckCornerChip1", "CornerChipROI", "CornerChipIntensityDifferent",
            "IsCheckCrack", "CrackKernel", "CrackROICompensation", "IsUseAdvanceCrackFilter", "AdvanceCrackFilterDiameter",
            "IsCheckContam", "IsCheckContamArea", "IsCheckContamAreaPctg", "IsCheckContamLength", "IsCheckContamWidth",
            "bIsContamAnd", "IsAddUpTotalContamArea", "BlackContamThresholdingCompensation",
            "IsCheckCWArea", "IsCheckCWAreaPctg", "IsCheckCWLength", "IsCheckCWWidth", "bIsWhiteContamAnd",
            "WhiteContamThresholdingCompensation", "IsCheckAdhesive",
            "IsEnableInnerLength", "IsCheckChipInnerLength", "IsCheckChipInnerLength_B", "IsCheckChipInnerLength_C",
            "IsCheckAccumChipInnerLength_A", "IsCheckAccumChipInnerLength_B", "IsCheckAccumChipInnerLength_C",
            "m_inner_length_compensation", "m_inner_length_compensation_B", "m_inner_length_compensation_C",
            "ILDepthOffset", "fSettingMaxEdgeDepth",
            "IsCheckChipDepthA", "IsCheckChipDepthB", "IsCheckChipDepthC", "IsCheckChipDepthD", "IsCheckChipDepthE",
            "IsFiveLayerInnerLength",
            "m_FiveLayerChipDepth_A", "m_FiveLayerChipDepth_B", "m_FiveLayerChipDepth_C", "m_FiveLayerChipDepth_D", "m_FiveLayerChipDepth_E",
            "m_FiveLayerInnerLength_A", "m_FiveLayerInnerLength_B", "m_FiveLayerInnerLength_C", "m_FiveLayerInnerLength_D", "m_FiveLayerInnerLength_E",
            "IsCheckFiveLayerAccumChipLength_A", "IsCheckFiveLayerAccumChipLength_B", "IsCheckFiveLayerAccumChipLength_C",
            "IsCheckFiveLayerAccumChipLength_D", "IsCheckFiveLayerAccumChipLength_E",
            "ChipLengthUnit", "ChipDepthUnit", "ChipAreaUnit", "ChipAccLengthUnit", "ChipAccDepthUnit",
            "ChipLengthUnit_A", "ChipLengthUnit_B", "ChipLengthUnit_C", "ChipDepthUnit_A", "ChipDepthUnit_B", "ChipDepthUnit_C",
            "ChipInnerLengthUnit", "ChipInnerLengthUnit_B", "ChipInnerLengthUnit_C",
            "UnitChipDepthUnit_A", "UnitChipDepthUnit_B", "UnitChipDepthUnit_C", "UnitChipDepthUnit_D", "UnitChipDepthUnit_E",
            "FiveLayerInnerLengthUnit_A", "FiveLayerInnerLengthUnit_B", "FiveLayerInnerLengthUnit_C", "FiveLayerInnerLengthUnit_D", "FiveLayerInnerLengthUnit_E",
            "FiveLayerChipCompensationUnit_A", "FiveLayerChipCompensationUnit_B", "FiveLayerChipCompensationUnit_C",
            "FiveLayerChipCompensationUnit_D", "FiveLayerChipCompensationUnit_E",
            "FiveLayerAccumChipLengthUnit_A", "FiveLayerAccumChipLengthUnit_B", "FiveLayerAccumChipLengthUnit_C",
            "FiveLayerAccumChipLengthUnit_D", "FiveLayerAccumChipLengthUnit_E",
        };

        static readonly string[] VisionParameterTemplate =
        {
            "PixelSensitivity", "ChipInThreshold", "WhiteChipInThreshold", "ChipOutThreshold", "CornerChipThreshold",
            "CrackThreshold", "ContamThreshold", "CWThresholdValue", "MarkingThreshold",
            "ExtraMarkThreshold", "ExtraMarkTolerance", "ExtraMarkMinArea", "ExtraMarkMinLength", "ExtraMarkMinWidth",
            "IsBlackChip", "IsBlackChipOut", "IsBlackCrack", "IsBlackWhiteChip", "IsBlackWhiteCrack",
            "CrackValue", "ContamValue", "ContamPctgValue", "ContamLengthValue", "ContamWidthValue", "MinimumContamArea",
            "CWAreaValue", "CWAreaPctgValue", "CWLengthValue", "CWWidthValue", "AdhesiveValue",
            "MinChipAreaValue", "MinChipLengthValue", "MinChipLengthValue_A", "MinChipLengthValue_B", "MinChipLengthValue_C",
            "MinChipWidthValue", "MinChipWidthValue_A", "MinChipWidthValue_B", "MinChipWidthValue_C",
            "MinChipOutLengthValue", "MinChipOutWidthValue", "MinChipAccumValue", "MinChipAccumDepthValue", "MinChipAccumCompValue",
            "FiveLayerChipCompensation_A", "FiveLayerChipCompensation_B", "FiveLayerChipCompensation_C",
            "FiveLayerChipCompensation_D", "FiveLayerChipCompensation_E",
            "FiveLayerAccumChipLength_A", "FiveLayerAccumChipLength_B", "FiveLayerAccumChipLength_C",
            "FiveLayerAccumChipLength_D", "FiveLayerAccumChipLength_E",
            "ChipInLength1", "ChipInLength2", "ChipInLength3", "ChipInLength4", "ChipInLength5", "ChipInLength6",
            "ChipInDepth1", "ChipInDepth2", "ChipInDepth3", "ChipInDepth4", "ChipInDepth5",
            "ChipInDepth6", "ChipInDepth7", "ChipInDepth8", "ChipInDepth9", "ChipInDepth10",
            "IsCheckChipInLength1", "IsCheckChipInLength2", "IsCheckChipInLength3",
            "IsCheckChipInLength4", "IsCheckChipInLength5", "IsCheckChipInLength6",
            "IsCheckChipInDepth1", "IsCheckChipInDepth2", "IsCheckChipInDepth3", "IsCheckChipInDepth4", "IsCheckChipInDepth5",
            "IsCheckChipInDepth6", "IsCheckChipInDepth7", "IsCheckChipInDepth8", "IsCheckChipInDepth9", "IsCheckChipInDepth10",
        };

        // Which template is current, and which templates are learned and enabled.
        static readonly string[] TemplateRecipeSMIPK = { "TemplateNo" };
        static readonly string[] TemplateRecipeTemplate = { "IsTemplateExist", "IsTemplateSelect", "LearnPatternWidth", "LearnPatternHeight" };

        static readonly string[] MarkTextTemplate = { "MarkingTextDefaultTolerance" };
        static readonly string[] MarkCharTemplate = { "MarkingCharDefaultTolerance" };

        static readonly string[] InnerAverageTemplate = { "InnerAverage", "InnerX", "InnerY" };

        static readonly string[] None = new string[0];

        public static void WriteVisionRecipeXML()
        {
            Write(VisionRecipeFile, VisionRecipeSMIPK, None, SMIPK.Template);
        }

        public static void ReadVisionRecipeXML()
        {
            Read(VisionRecipeFile, VisionRecipeSMIPK, None, SMIPK.Template);
        }

        public static void WriteVisionParameterSetting()
        {
            Write(VisionParameterFile, VisionParameterSMIPK, VisionParameterTemplate, SMIPK.Template);
        }

        public static void WriteTemplateRecipeXML(VisionCode code)
        {
            Write(TemplateRecipeFile, TemplateRecipeSMIPK, TemplateRecipeTemplate, SMIPK.Template);
        }

        // The Setting page's values are read with the template recipe: the templates are created
        // anew just before it is read at start, and most of those values belong to a template.
        public static void ReadTemplateRecipeXML(VisionCode code)
        {
            Read(TemplateRecipeFile, TemplateRecipeSMIPK, TemplateRecipeTemplate, SMIPK.Template);
            Read(VisionParameterFile, VisionParameterSMIPK, VisionParameterTemplate, SMIPK.Template);
        }

        public static void WriteMarkRecipeXML(VisionCode code)
        {
            Write(MarkRecipeFile, None, MarkTextTemplate.Concat(MarkCharTemplate).ToArray(), SMIPK.Template);
        }

        public static void ReadMarkRecipeXML(VisionCode code)
        {
            Read(MarkRecipeFile, None, MarkTextTemplate.Concat(MarkCharTemplate).ToArray(), SMIPK.Template);
        }

        public static void ReadMarkingTextDefaultTolerance(VisionCode code)
        {
            Read(MarkRecipeFile, None, MarkTextTemplate, SMIPK.Template);
        }

        public static void ReadMarkingCharDefaultTolerance(VisionCode code)
        {
            Read(MarkRecipeFile, None, MarkCharTemplate, SMIPK.Template);
        }

        public static void WriteInnerAverage(VisionCode code, ref TemplateInfo[] templates)
        {
            Write(InnerAverageFile, None, InnerAverageTemplate, templates);
        }

        public static void ReadInnerAverage(VisionCode code, ref TemplateInfo[] templates)
        {
            Read(InnerAverageFile, None, InnerAverageTemplate, templates);
        }

        // The order of the fail categories (SMIPK.FCList), by name. A recipe that never saved an
        // order checks every named category (the numbered slots are not categories) in their order.
        public static void ReadFailCategoriesXML(VisionCode code)
        {
            if (!File.Exists(RecipeFilePath(FailCategoriesFile)))
            {
                SMIPK.FCList = Enum.GetValues(typeof(FailCategories)).Cast<FailCategories>().TakeWhile(c => c != FailCategories.ONE).ToList();
            }
            Read(FailCategoriesFile, new[] { "FCList" }, None, SMIPK.Template);
        }

        public static void WriteFailCategoriesXML(VisionCode code)
        {
            Write(FailCategoriesFile, new[] { "FCList" }, None, SMIPK.Template);
        }

        // Upload of the recipe to the SECS/GEM host: there is no host here, so nothing is sent.
        public static void WriteToServer()
        {
        }

        // A path of the code's backslash form, usable on this system.
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static string RecipeFilePath(string name)
        {
            return Path.Combine(LocalPath(SMPath.Main.RecipePath + SMMain.r_Recipe), name);
        }

        static void Write(string name, string[] smipkNames, string[] templateNames, TemplateInfo[] templates)
        {
            string path = RecipeFilePath(name);
            XElement root = File.Exists(path) ? XDocument.Load(path).Root : new XElement("Recipe");

            foreach (string member in smipkNames)
            {
                XElement shared = Child(root, "SMIPK", null);
                Type type = SharedType(member);
                if (type != null)
                {
                    shared.SetElementValue(member, null);
                    shared.Add(ToElement(member, GetShared(member)));
                }
            }

            if (templateNames.Length > 0 && templates != null)
            {
                for (int i = 0; i < templates.Length; i++)
                {
                    if (templates[i] == null)
                    {
                        continue;
                    }
                    XElement t = Child(root, "Template", i.ToString());
                    foreach (string member in templateNames)
                    {
                        FieldInfo f = typeof(TemplateInfo).GetField(member);
                        t.SetElementValue(member, null);
                        t.Add(ToElement(member, f.GetValue(templates[i])));
                    }
                }
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(root).Save(path);
        }

        static void Read(string name, string[] smipkNames, string[] templateNames, TemplateInfo[] templates)
        {
            string path = RecipeFilePath(name);
            if (!File.Exists(path))
            {
                return;
            }
            XElement root = XDocument.Load(path).Root;

            XElement shared = root.Element("SMIPK");
            foreach (string member in smipkNames)
            {
                Type type = SharedType(member);
                XElement e = shared == null ? null : shared.Element(member);
                if (type != null && e != null)
                {
                    SetShared(member, FromElement(e, type));
                }
            }

            if (templateNames.Length > 0 && templates != null)
            {
                foreach (XElement t in root.Elements("Template"))
                {
                    int i = (int)t.Attribute("Index");
                    if (i >= templates.Length)
                    {
                        continue;
                    }
                    if (templates[i] == null)
                    {
                        templates[i] = new TemplateInfo();
                    }
                    foreach (string member in templateNames)
                    {
                        XElement e = t.Element(member);
                        if (e != null)
                        {
                            FieldInfo f = typeof(TemplateInfo).GetField(member);
                            f.SetValue(templates[i], FromElement(e, f.FieldType));
                        }
                    }
                }
            }
        }

        // An SMIPK value by name, a static field or property; a name SMIPK does not have is skipped.
        static Type SharedType(string member)
        {
            FieldInfo f = typeof(SMIPK).GetField(member, BindingFlags.Public | BindingFlags.Static);
            PropertyInfo p = typeof(SMIPK).GetProperty(member, BindingFlags.Public | BindingFlags.Static);
            return f != null ? f.FieldType : p != null ? p.PropertyType : null;
        }

        static object GetShared(string member)
        {
            FieldInfo f = typeof(SMIPK).GetField(member, BindingFlags.Public | BindingFlags.Static);
            return f != null ? f.GetValue(null) : typeof(SMIPK).GetProperty(member, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        static void SetShared(string member, object value)
        {
            FieldInfo f = typeof(SMIPK).GetField(member, BindingFlags.Public | BindingFlags.Static);
            if (f != null)
            {
                f.SetValue(null, value);
            }
            else
            {
                typeof(SMIPK).GetProperty(member, BindingFlags.Public | BindingFlags.Static).SetValue(null, value);
            }
        }

        static XElement Child(XElement root, string name, string index)
        {
            XElement e = root.Elements(name).FirstOrDefault(x => (string)x.Attribute("Index") == index);
            if (e == null)
            {
                e = index == null ? new XElement(name) : new XElement(name, new XAttribute("Index", index));
                root.Add(e);
            }
            return e;
        }

        // One value as an element: a plain value as its text, an array or list as Item elements
        // (a multi-dimensional array also gives its lengths).
        static XElement ToElement(string name, object value)
        {
            XElement e = new XElement(name);
            if (value is Array array)
            {
                e.SetAttributeValue("Lengths", string.Join(",", Enumerable.Range(0, array.Rank).Select(d => array.GetLength(d))));
                foreach (object item in array)
                {
                    e.Add(new XElement("Item", ToText(item)));
                }
            }
            else if (value is IList list)
            {
                foreach (object item in list)
                {
                    e.Add(new XElement("Item", ToText(item)));
                }
            }
            else if (value != null)
            {
                e.Value = ToText(value);
            }
            return e;
        }

        static object FromElement(XElement e, Type type)
        {
            if (type.IsArray)
            {
                int[] lengths = ((string)e.Attribute("Lengths")).Split(',').Select(int.Parse).ToArray();
                Array array = Array.CreateInstance(type.GetElementType(), lengths);
                int[] index = new int[lengths.Length];
                int count = 0;
                foreach (XElement item in e.Elements("Item"))
                {
                    // Items come in the order an array enumerates: the last index runs fastest.
                    for (int d = lengths.Length - 1, rest = count++; d >= 0; rest /= lengths[d], d--)
                    {
                        index[d] = rest % lengths[d];
                    }
                    array.SetValue(FromText(item.Value, type.GetElementType()), index);
                }
                return array;
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type itemType = type.GetGenericArguments()[0];
                foreach (XElement item in e.Elements("Item"))
                {
                    list.Add(FromText(item.Value, itemType));
                }
                return list;
            }
            return FromText(e.Value, type);
        }

        static string ToText(object value)
        {
            if (value is float || value is double)
            {
                return ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static object FromText(string text, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, text);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    // Values kept between runs in the registry (Microsoft.Win32.Registry; Mono keeps it in files),
    // under HKEY_CURRENT_USER\Software\IPK\<section>.
    public static partial class RegistryFile
    {
        const string ProgramKey = @"Software\IPK";

        public static void WriteRegistryInt(string section, string name, int value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey + "\\" + section))
            {
                key.SetValue(name, value, RegistryValueKind.DWord);
            }
        }

        public static void WriteRegistryString(string section, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramKey + "\\" + section))
            {
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        // Reads back what the module stored: the crosshair, the resolution the crosshair refers to
        // (the resolution that positions are scaled from when it changes), and the motorized
        // light's step. Values never stored are left as they are.
        public static void ReadIPKRegistry(ref VisionProcess vision)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ProgramKey + "\\IPK"))
            {
                if (key == null)
                {
                    return;
                }
                object x = key.GetValue("CrosshairX"), y = key.GetValue("CrosshairY");
                if (x != null && y != null)
                {
                    vision.CrosshairPoint = new PointF((int)x, (int)y);
                }
                object width = key.GetValue("ResolutionX"), height = key.GetValue("ResolutionY");
                if (width != null && height != null)
                {
                    SMIPK.tempCameraResolutionWidth = (int)width;
                    SMIPK.tempCameraResolutionHeight = (int)height;
                }
                object steps = key.GetValue("StepsMotorizeLED");
                if (steps != null)
                {
                    SMIPK.StepsMotorizeLED = (int)steps;
                }
            }
        }
    }
}
