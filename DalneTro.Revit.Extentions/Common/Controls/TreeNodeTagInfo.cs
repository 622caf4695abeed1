/*
 * Bundles Revit category, type and optional family ids with a preview bitmap in one mutable
 * object; each value can be set through a constructor or changed later through its property.
 */
using Autodesk.Revit.DB;
using System.Drawing;

namespace DalneTro.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {
        
        private ElementId _categoryId;
        private Bitmap _previewImage;
        private ElementId _typeId;
        /// <summary>
        /// Stays null unless the four-argument constructor or the FamilyId setter assigns it.
        /// </summary>
        private ElementId _familyId;
        
        
        
        /// <summary>
        /// Neither constructor sets this flag, so it starts false, and nothing here keeps it in
        /// step with PreviewImage being null.
        /// </summary>
        public bool NoImage { get; set; }
        
        public TreeNodeTagInfo(ElementId catId, ElementId typeId, Bitmap image)
            {
                this._categoryId = catId;
                this._typeId = typeId;
                this._previewImage = image;
            }

        /// <summary>
        /// The order here is category, family, type, while the other overload puts type straight
        /// after category. Because every id is an ElementId, swapped arguments still compile.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, Bitmap image)
            {
                this._categoryId = catId;
                this._typeId = typeId;
                this._familyId = famId;
                this._previewImage = image;
            }

        public ElementId TypeId
            {
                get { return this._typeId; }
                set
                {
                    this._typeId = value;
                }
            }

        public ElementId FamilyId
            {
                get { return this._familyId; }
                set
                {
                    this._familyId = value;
                }
            }

        /// <summary>
        /// Returns the stored Bitmap reference itself, not a copy, so disposing it affects this
        /// holder too.
        /// </summary>
        public System.Drawing.Bitmap PreviewImage
        {
            get
            {
                return this._previewImage;
            }

            set
            {
                this._previewImage = value;
            }
        }

        public ElementId CategoryId
        {
            get
            {
                return this._categoryId;
            }

            set
            {
                this._categoryId = value;
            }
        }
    }
}
