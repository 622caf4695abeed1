using System.ComponentModel;

namespace DalneTro.LoggingUtility.Enums;

/// <summary>
/// Logging type; used by all logging;
/// </summary>
public enum LoggingType
{
    /// <summary>
    /// Empty.
    /// </summary>
    [Description("EMPTY")]
    Empty = 0,
    /// <summary>
    /// For all debugging stuff.
    /// </summary>
    [Description("DEBUG")]
    Debug = 1,
    /// <summary>
    /// To be used in proactive condition, logic is not impacted.
    /// </summary>
    [Description("ERROR")]
    Error = 2,
    /// <summary>
    /// For user and admin to know there is an error, logic can proceed.
    /// </summary>
    [Description("SOFT ERROR")]
    SoftError = 3,
    /// <summary>
    /// To be used in catch statement; execution should be halted.
    /// </summary>
    [Description("HARD ERROR")]
    HardError = 4
}
