/*
 * Models a PatchSequence element with no children and six attributes. Only PatchFamily is
 * Required. ProductCode is typed as a GUID, Supersede as yes/no, and Sequence, Target and
 * TargetImage as plain strings. Each property reads or writes one attribute's Value.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchSequence : WixElementBase
	{
		protected override string[] _ElementOrderList { get { return new string[] { }; } }


		/// <summary>
		/// PatchFamily is the one Required attribute, and it is held as a plain string rather than
		/// a typed reference to a PatchFamily element.
		/// </summary>
		protected WixAttribute<WixAString> _wixaPatchFamily =
			new WixAttribute<WixAString>("PatchFamily", WixAttributeNecessity.Required);
		protected WixAttribute<WixAGuid> _wixaProductCode =
			new WixAttribute<WixAGuid>("ProductCode", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSequence =
			new WixAttribute<WixAString>("Sequence", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSupersede =
			new WixAttribute<WixAYesNo>("Supersede", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaTarget =
			new WixAttribute<WixAString>("Target", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaTargetImage =
      new WixAttribute<WixAString>("TargetImage", WixAttributeNecessity.Optional);


    public WixPatchSequence(WixElementBase wixParent) : base(wixParent, "PatchSequence") { }


    /// <summary>
    /// Like the other A-prefixed properties, this only forwards to the attribute's Value, with no
    /// validation of its own.
    /// </summary>
    public WixAString APatchFamily
    {
      get { return _wixaPatchFamily.Value; }
      set { _wixaPatchFamily.Value = value; }
    }
    public WixAGuid AProductCode
    {
      get { return _wixaProductCode.Value; }
      set { _wixaProductCode.Value = value; }
    }
    public WixAString ASequence
    {
      get { return _wixaSequence.Value; }
      set { _wixaSequence.Value = value; }
    }
    public WixAYesNo ASupersede
    {
      get { return _wixaSupersede.Value; }
      set { _wixaSupersede.Value = value; }
    }
    public WixAString ATarget
    {
      get { return _wixaTarget.Value; }
      set { _wixaTarget.Value = value; }
    }
    public WixAString ATargetImage
    {
      get { return _wixaTargetImage.Value; }
      set { _wixaTargetImage.Value = value; }
    }
  }
}
