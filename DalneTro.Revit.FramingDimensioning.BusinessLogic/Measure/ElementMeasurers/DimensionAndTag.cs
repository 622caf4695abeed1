/*
 * Holds a Revit Dimension and an IndependentTag together as one value; the constructor stores both
 * as given, without null checks.
 */
using Autodesk.Revit.DB;

namespace DalneTro.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }

        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
