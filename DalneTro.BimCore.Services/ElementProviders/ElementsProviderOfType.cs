/*
 * Supplies a Revit document's elements for a type fixed at construction, as a provider from
 * Document to a list of Element.
 */
using Autodesk.Revit.DB;

using global::DalneTro.Common.ValueProviders.Interfaces;

using global::DalneTro.ElementUtils;

using System.Collections.Generic;

namespace DalneTro.BimCore.Services.ElementProviders {
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>> {
        private System.Type _type;
        public ElementsProviderOfType(System.Type type) { _type = type; }
        /// <summary>
        /// Each call queries again through CollectorUtils with the stored type and keeps no result.
        /// </summary>
        public List<Element> Provide(Document doc) => CollectorUtils.GetElementsOfCategoryClass(doc, _type);
    }
}
