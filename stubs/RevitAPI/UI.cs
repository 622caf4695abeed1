// Stand-in for the application types of the Revit UI API (the CAD host is not on these machines).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Document activeDocument)
        {
            ActiveUIDocument = new UIDocument(activeDocument);
        }

        public UIDocument ActiveUIDocument { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
