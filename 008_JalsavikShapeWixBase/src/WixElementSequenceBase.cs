/*
 * Base for elements that occupy a sequence slot: it declares the Sequence, Suppress, Before, After
 * and Overridable attributes and lets each subclass switch access to Suppress and to the
 * Before/After/Overridable group on or off. The attribute fields are registered by reflection
 * whatever the flags say; only the properties refuse access. The empty order list means no child
 * element can be created under a sequence element, and content is carried as inner text instead.
 */
using System;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
  public abstract class WixElementSequenceBase : WixElementBase
  {
    public abstract bool HasSuppress();
    public abstract bool HasBeforeAndAfterAndOverridable();
    /// <summary>
    /// Protected so the base class reflection also finds them on subclasses.
    /// </summary>
    protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
    protected WixAttribute<WixAYesNo> _wixaSuppress = new WixAttribute<WixAYesNo>("Suppress", WixAttributeNecessity.Optional);
    protected WixAttribute<WixAString> _wixaBefore = new WixAttribute<WixAString>("Before", WixAttributeNecessity.Optional);
    protected WixAttribute<WixAString> _wixaAfter = new WixAttribute<WixAString>("After", WixAttributeNecessity.Optional);
    protected WixAttribute<WixAYesNo> _wixaOverridable = new WixAttribute<WixAYesNo>("Overridable", WixAttributeNecessity.Optional);

    protected override string[] _ElementOrderList
    {
      get
      {
        // Empty, so any attempt to place a child element here throws the ordering error.
        return new string[] {};
      } // get
    } // _ElementOrderList
    public WixElementSequenceBase(WixElementBase wixParent, string strElementName) : base(wixParent, strElementName)
    {
    } // constructor WixElementSequenceBase

    /// <summary>
    /// Sequence is available on every subclass, with no support check.
    /// </summary>
    public WixAInt ASequence
    {
      get
      {
        return _wixaSequence.Value;
      } // get
      set
      {
        _wixaSequence.Value = value;
      } // set
    } // ASequence
    /// <summary>
    /// Reads and writes the node text directly, so it needs a prior New or Load; setting it
    /// replaces any existing content.
    /// </summary>
    public string InnerText
    {
      get
      {
        return _xmlNode.InnerText;
      } // get
      set
      {
        _xmlNode.InnerText = value;
      } // set
    } // InnerText

    /// <summary>
    /// Runs on both get and set, so an unsupported subclass cannot even read the value.
    /// </summary>
    private void CheckSuppress()
    {
      if (!HasSuppress())
        throw new WixBaseElementException(String.Format("Attribute ASuppress is not supported in derived class ({0}).", this.GetType().Name), this);
    } // CheckSuppress
    public WixAYesNo ASuppress
    {
      get
      {
        CheckSuppress();
        return _wixaSuppress.Value;
      } // get
      set
      {
        CheckSuppress();
        _wixaSuppress.Value = value;
      } // set
    } // ASuppress

    /// <summary>
    /// One flag guards three attributes together; none can be enabled alone.
    /// </summary>
    private void CheckBeforeAndAfterAndOverridable()
    {
      if (!HasBeforeAndAfterAndOverridable())
        throw new WixBaseElementException(String.Format("Attribute ABefore, AAfter and AOverridable are not supported in derived class ({0}).", this.GetType().Name), this);
    } // CheckBeforeAndAfterAndOverridable
    public WixAString ABefore
    {
      get
      {
        CheckBeforeAndAfterAndOverridable();
        return _wixaBefore.Value;
      } // get
      set
      {
        CheckBeforeAndAfterAndOverridable();
        _wixaBefore.Value = value;
      } // set
    } // ABefore
    public WixAString AAfter
    {
      get
      {
        CheckBeforeAndAfterAndOverridable();
        return _wixaAfter.Value;
      } // get
      set
      {
        CheckBeforeAndAfterAndOverridable();
        _wixaAfter.Value = value;
      } // set
    } // AAfter
    public WixAYesNo AOverridable
    {
      get
      {
        CheckBeforeAndAfterAndOverridable();
        return _wixaOverridable.Value;
      } // get
      set
      {
        CheckBeforeAndAfterAndOverridable();
        _wixaOverridable.Value = value;
      } // set
    } // AOverridable
  } // class WixElementSequenceBase : WixElementBase
} // namespace Jalsavik.Shape.WixBase
