
/*
 * Models a WiX CreateFolder element with an optional Directory attribute and three repeatable
 * children. Permission and PermissionEx sit in plain lists and Shortcut in an id-keyed list, each
 * exposed through a read-only property.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixCreateFolder
        : WixElementBase
    {
        protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Optional);

        protected WixElementsList<WixPermission> _wixPermission;
        protected WixElementsList<WixPermissionEx> _wixPermissionEx;
        protected WixElementWithIdsList<WixShortcut, WixAString> _wixShortcut;

        /// <summary>
        /// Shortcut comes first in the order handed to the base class, ahead of the two permission
        /// kinds, even though its field is declared last.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {
            "Shortcut",
            "Permission",
            "PermissionEx",
        }; } }

        public WixCreateFolder(WixElementBase wixParent)
            : base(wixParent, "CreateFolder")
        { }

        public WixElementsList<WixPermission> Permission
        {
            get { return _wixPermission; }
        }

        public WixElementsList<WixPermissionEx> PermissionEx
        {
            get { return _wixPermissionEx; }
        }

        public WixElementWithIdsList<WixShortcut, WixAString> Shortcut
        {
            get { return _wixShortcut; }
        }

        public WixAString ADirectory
        {
            get { return _wixaDirectory.Value; }
            set { _wixaDirectory.Value = value; }
        }
    }
}
