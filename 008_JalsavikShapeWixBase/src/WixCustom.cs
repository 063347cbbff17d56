/*
 * Models the Custom sequence element: a required Action attribute, an optional OnExit enumeration,
 * plus the sequence attributes from its base. Suppress is switched off for this element, so using
 * ASuppress throws, while Before, After and Overridable stay available.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
  public class WixCustom : WixElementSequenceBase
  {
    /// <summary>
    /// Attribute fields must be non-public instance fields because the base class finds them by
    /// reflection during initialization.
    /// </summary>
    protected WixAttribute<WixAString> _wixaAction = new WixAttribute<WixAString>("Action", WixAttributeNecessity.Required);
    protected WixAttribute<WixAEnum<WixAET_Custom_OnExit>> _wixaOnExit = new WixAttribute<WixAEnum<WixAET_Custom_OnExit>>("OnExit", WixAttributeNecessity.Optional);

    public WixCustom(WixElementBase wixParent) : base(wixParent, "Custom")
    {
    } // constructor WixCustom

    /// <summary>
    /// False makes the inherited ASuppress getter and setter throw for Custom.
    /// </summary>
    public override bool HasSuppress()
    {
      return false;
    } // HasSuppress
    /// <summary>
    /// True lets ABefore, AAfter and AOverridable pass their support check.
    /// </summary>
    public override bool HasBeforeAndAfterAndOverridable()
    {
      return true;
    } // HasBeforeAndAfterAndOverridable
    public WixAString AAction
    {
      get
      {
        return _wixaAction.Value;
      } // get
      set
      {
        _wixaAction.Value = value;
      } // set
    } // AAction
    public WixAEnum<WixAET_Custom_OnExit> AOnExit
    {
      get
      {
        return _wixaOnExit.Value;
      } // get
      set
      {
        _wixaOnExit.Value = value;
      } // set
    } // AOnExit
  } // WixCustom
} // namespace Jalsavik.Shape.WixBase
