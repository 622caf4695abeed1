using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DalneTro.ElementExtentions
{
    /// <summary>
    /// Holds the application and its active document.
    /// </summary>
    public class DocumentContainer
    {
        /// <summary>
        /// Nothing reads the two options yet.
        /// </summary>
        public DocumentContainer(UIApplication uiApplication, bool firstOption, bool secondOption)
        {
            UIApplication = uiApplication;
            Document = uiApplication.ActiveUIDocument.Document;
        }

        public UIApplication UIApplication { get; }
        public Document Document { get; }
    }
}
