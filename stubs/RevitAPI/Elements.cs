// Stand-in for the element and document types of the Revit API (the CAD host is not on these
// machines): a document that holds the elements made in it, and a collector over them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal List<Element> Elements { get; } = new List<Element>();
    }

    public class ElementId
    {
        public ElementId(int value)
        {
            IntegerValue = value;
        }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;

        public override string ToString() => IntegerValue.ToString();
    }

    public class Element
    {
        /// <summary>
        /// Adds the element to the document, which gives it the next id.
        /// </summary>
        public Element(Document document, string uniqueId = null)
        {
            Document = document;
            document.Elements.Add(this);
            Id = new ElementId(document.Elements.Count);
            UniqueId = uniqueId ?? Guid.NewGuid().ToString();
        }

        public ElementId Id { get; }
        public string UniqueId { get; }
        public Document Document { get; }
        public Location Location { get; set; }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document) : base(document) { }
    }

    public class Location { }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve)
        {
            Curve = curve;
        }

        public Curve Curve { get; }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
    }

    public class Reference { }

    public class ReferenceArray { }

    public class Dimension { }

    public class IndependentTag { }
}
