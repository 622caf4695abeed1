namespace DalneTro.Revit.InsertExtensions.FramingExtensions4D.Forms.SmartDetails.VM.Rules;

/// <summary>
/// A smart-detail rule.
/// </summary>
public class SDRule
{
    /// <summary>
    /// How far from the intersection line a crossing may lie.
    /// </summary>
    public double IntersectionMaxDistance { get; set; }
}
