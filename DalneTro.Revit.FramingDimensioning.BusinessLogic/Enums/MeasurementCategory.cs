namespace DalneTro.Revit.FramingDimensioning.BusinessLogic.Enums;

public enum MeasurementCategory
{
    NotSloped,
    Sloped
}
