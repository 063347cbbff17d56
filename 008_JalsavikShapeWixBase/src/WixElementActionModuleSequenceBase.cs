/*
 * Base for sequence elements whose two capability overrides of WixElementSequenceBase both answer
 * true: Suppress, and Before/After/Overridable.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public abstract class WixElementActionModuleSequenceBase : WixElementSequenceBase
    {
        public WixElementActionModuleSequenceBase(WixElementBase wixParent, String strElementName)
            : base(wixParent, strElementName)
        {
        }

        public override bool HasSuppress()
        {
            return true;
        }

        /// <summary>
        /// WixElementActionSequenceBase answers false here, so this flag is the only difference
        /// between the two bases.
        /// </summary>
        public override bool HasBeforeAndAfterAndOverridable()
        {
            return true;
        }
    }
}
