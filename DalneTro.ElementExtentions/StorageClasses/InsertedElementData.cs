/*
 * Keeps a list of pairs that link a Revit element to an element inserted for it, with helpers to
 * add a pair and to remove one by the inserted element's UniqueId.
 */
using Autodesk.Revit.DB;

using System.Collections.Generic;

namespace DalneTro.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }

        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            AddItem(item);
            return item;
        }

        public void AddItem(InsertedElementDataItem item)
        {
            // Items is a public field that callers can set to null, so it is recreated before the
            // add.
            if (Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add(item);
        }

        /// <summary>
        /// Does nothing when Items is null or nothing matches.
        /// </summary>
        public void Delete(Element Inserted)
        {
            if (Items != null)
            {
                foreach (InsertedElementDataItem item in Items)
                {
                    if (item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Returning right after Remove stops the foreach from continuing over the
                        // changed list, which would throw, so only the first match is removed.
                        return;
                    }
                }
            }
        }
    }
}
