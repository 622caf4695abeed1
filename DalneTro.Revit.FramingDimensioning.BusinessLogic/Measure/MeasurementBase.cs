/*
 * Holds the data for one dimension measurement: a measure line, the Revit references it spans, a
 * direction, a category and a tag, plus two extra directions and a flip flag named for sloped
 * framing.
 */
using Autodesk.Revit.DB;
using DalneTro.Geometry.Extensions;
using System.Collections.Generic;

namespace DalneTro.Revit.FramingDimensioning.BusinessLogic.Measure;

public class MeasurementBase
{
    public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
    public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }
    public bool FlipDimension { get; set; }

    public virtual Line MeasureLine { get; set; }
    public virtual ReferenceArray References { get; set; }
    public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }
    public virtual XYZ Direction { get; set; }

    public Enums.MeasurementCategory MeasurementCategoryType { get; set; }
    public string Tag { get; set; }

    public MeasurementBase()
    {
        Initialize();
    }

    private void Initialize()
    {
        // References and DuplicateReferences start empty and Direction starts at the zero vector,
        // so new instances never hold null collections here.
        References = new ReferenceArray();
        DuplicateReferences = new Dictionary<string, Reference>();
        Direction = XYZ.Zero;
    }

    public virtual void MoveTo(XYZ point)
    {
        // The result of the MoveTo extension replaces the stored MeasureLine.
        MeasureLine = MeasureLine.MoveTo(point);
    }

    public bool IsSlopedStrFraming()
    {
        return MeasurementCategoryType == Enums.MeasurementCategory.Sloped;
    }
}
