namespace DalneTro.Revit.InsertExtensions.Base;

using Autodesk.Revit.DB;

/// <summary>
/// The host element that a search starts from.
/// </summary>
public class ElementHost
{
    public ElementHost(Element element)
    {
        Element = element;
    }

    public Element Element { get; }
}
