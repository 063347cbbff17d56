/*
 * Models a combobox element with one required Property attribute and a list of ListItem children,
 * each exposed through pass-through accessors.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComboBox  element
    /// <summary>
    /// A combobox
    /// </summary>
    public class WixComboBox : WixElementBase
    {
        protected override string[] _ElementOrderList
        {
            get { return new string[] { "ListItem" }; }
        }

        #region Attributes
        /// <summary>
        /// Marked Required; it is the combobox's only attribute.
        /// </summary>
        protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString> ("Property", WixAttributeNecessity.Required);
        #endregion


        #region Elements

        /// <summary>
        /// A plain WixElementsList rather than an id-keyed one, so list items are held without
        /// WixAString ids; it stays null until assigned, since the ListItem accessor returns the
        /// field unchanged.
        /// </summary>
        protected WixElementsList<WixListItem> _wixListItem = null;

        #endregion


        #region Constructors
        public WixComboBox(WixElementBase wixParent)
            : base(wixParent, "ComboBox")
        {
        }
        #endregion


        #region Attribute Accessors

        /// <summary>
        /// The property to associate with this combobox
        /// </summary>
        public WixAString AProperty
        {
            get { return _wixaProperty.Value; }
            set { _wixaProperty.Value = value; }
        }

        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>ListItem</c>
        /// </summary>
        public WixElementsList<WixListItem> ListItem
        {
            get { return _wixListItem; }
        }

        #endregion
    }
    #endregion
}
