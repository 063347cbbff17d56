/*
 * Base for sequence elements whose Suppress override answers true and whose
 * Before/After/Overridable override answers false.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public abstract class WixElementActionSequenceBase : WixElementSequenceBase
    {
        public WixElementActionSequenceBase(WixElementBase wixParent, String strElementName)
            : base(wixParent, strElementName)
        {
        }

        public override bool HasSuppress()
        {
            return true;
        }

        /// <summary>
        /// WixElementActionModuleSequenceBase answers true here; a subclass needing that support
        /// should derive from it instead.
        /// </summary>
        public override bool HasBeforeAndAfterAndOverridable()
        {
            return false;
        }
    }
}
