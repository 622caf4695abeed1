/*
 * Holds fixed names and switches for a rules configuration: XML file names and a changes-format
 * version, element parameter names, rule parameter keys, and flags for vertical elements. A second
 * group of static fields can change at runtime: a display switch, a smart-hangers flag and an
 * ordered list of rule keys.
 */
using System.Collections.Generic;

namespace DalneTro.Revit.Extentions.VB;

public class GlobalConstantsIE
{
    #region Constants

    internal const string RulesConfigurationChangesVersion = "1.1";

    internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";

    internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

    internal const string ElementGroupingRoomNumber = "RoomNumber";

    internal const string RoomPowerParameterName = "Design Heating Load";

    internal const string ElementTypePowerParameterName = "Power";

    internal const string HostID = "HostID";

    internal const string BeamDetailType = "Beam Detail Type";

    internal const string H3 = "H3";

    internal const string ColumnDetailType = "Column Detail Type";

    internal const string DistanceTo_ParameterName = "Distance To";

    internal const string ConnectionRotation_ParameterName = "Connection Rotation";

    /// <summary>
    /// The only public constant, so it is the one visible outside this assembly.
    /// </summary>
    public const string ConnectionType_RuleParameterName = "ConnectionType";

    internal const string ConnectionType_V_RuleParameterName = "V";

    internal const string ConnectionType_H_RuleParameterName = "H";

    internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";

    internal const string Connect2Category_RuleParameterName = "Connect2Category";

    internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";

    internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";

    internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

    /// <summary>
    /// Both switches are compile-time constants, so callers get the value baked in when they are
    /// compiled.
    /// </summary>
    internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;

    internal const bool AllowVerticalElementsInSplit = true;

    internal const string Rule_FieldName = "Rule";

    #endregion

    #region Configurable Constants

    internal static bool ShowAdditionalParameters = true;

    /// <summary>
    /// Has no initializer, so it starts as false.
    /// </summary>
    internal static bool IsSmartHangers;

    internal static List<string> SmartHangersRulesOrder = new List<string>
    {
        "LayoutRule",
        "LayoutRuleValue",
        "Justification",
        "SEExtension",
        "SEExtensionOption",
        "Offset",
        "ConnectionType",
        "ConnectionDirection",
        "Connect2Category",
        "IntersectionCategory",
        "IntersectionFamilyType"
    };

    #endregion
}
