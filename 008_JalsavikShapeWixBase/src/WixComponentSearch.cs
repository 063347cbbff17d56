/*
 * Models a WiX ComponentSearch element with two optional attributes: a GUID, and a Type drawn from
 * the WixAET_ComponentSearch_Type enumeration. It also holds four kinds of search child in single
 * fields rather than lists. The attribute properties pass values straight to and from their
 * WixAttribute wrappers.
 */
using System;

namespace Jalsavik.Shape.WixBase
{

    public class WixComponentSearch
        : WixElementWithIdBase<WixAString>
    {
        protected WixAttribute<WixAGuid> _wixaGuid = new WixAttribute<WixAGuid>("Guid", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_ComponentSearch_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_ComponentSearch_Type>>("Type", WixAttributeNecessity.Optional);

        /// <summary>
        /// There is one field per child kind, so the class holds at most one DirectorySearch, one
        /// DirectorySearchRef, one FileSearch and one FileSearchRef at a time; the read-only
        /// properties below hand them out as they are.
        /// </summary>
        protected WixDirectorySearch _wixDirectorySearch;
        protected WixDirectorySearchRef _wixDirectorySearchRef;
        protected WixFileSearch _wixFileSearch;
        protected WixFileSearchRef _wixFileSearchRef;

        /// <summary>
        /// These are the child names in the order the base class receives them; a new array is
        /// built on each read.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {
            "DirectorySearch",
            "DirectorySearchRef",
            "FileSearch",
            "FileSearchRef",
        }; } }

        public WixComponentSearch(WixElementBase wixParent)
            : base(wixParent, "ComponentSearch")
        { }

        public WixDirectorySearch DirectorySearch
        {
            get { return _wixDirectorySearch; }
        }

        public WixDirectorySearchRef DirectorySearchRef
        {
            get { return _wixDirectorySearchRef; }
        }

        public WixFileSearch FileSearch
        {
            get { return _wixFileSearch; }
        }

        public WixFileSearchRef FileSearchRef
        {
            get { return _wixFileSearchRef; }
        }

        public WixAGuid AGuid
        {
            get { return _wixaGuid.Value; }
            set { _wixaGuid.Value = value; }
        }

        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        public WixAEnum<WixAET_ComponentSearch_Type> AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }
    }
}
