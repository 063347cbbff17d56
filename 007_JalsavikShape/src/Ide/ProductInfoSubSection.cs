/*
 * Shows one "Product" panel whose three check boxes mirror the entity's Platform86, Platform64 and
 * UseMultiLng boxed values. _Load copies the entity values into the boxes. _Save turns each box
 * state into a named change through ChangeBoxedHelper, giving each change a sub context named
 * after its check box. The Click handlers that reach _OnValidated are attached only while the
 * section is activated, and DeactivateSection detaches them before the base teardown runs.
 */
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits the product-wide build choices of <see cref="ProductInfoEntity"/>: target platforms and multilingual product.</summary>
    internal class ProductInfoSubSection : EntitySectionBase
    {
        private IyPanel uxProductP;
        private CheckBox uxPlatform86, uxPlatform64, uxUseMultiLng;

        public ProductInfoSubSection(ProductInfoEntity entity, Context context)
            : base(entity, "/reference/general/build", context)
        {
            SuspendLayout();
            uxProductP = SectionRows.Panel("uxProductP", "Product", ShapeResources.ProductInfo32);
            // Each SectionRows.Add call takes the current vertical offset and returns the next
            // one, so the rows stack downward from 8, and the final y is what Fit uses to size the
            // panel.
            int y = SectionRows.Add(uxProductP, 8, null, uxPlatform86 = new CheckBox { Text = "32-bit platform (x86)" }, "uxPlatform86");
            y = SectionRows.Add(uxProductP, y, null, uxPlatform64 = new CheckBox { Text = "64-bit platform (x64)" }, "uxPlatform64");
            y = SectionRows.Add(uxProductP, y, null, uxUseMultiLng = new CheckBox { Text = "Multilingual product (all languages of the project are built)" }, "uxUseMultiLng");
            SectionRows.Fit(uxProductP, y);
            Controls.Add(uxProductP);
            // The section is exactly as tall as its single panel.
            Height = uxProductP.Height;
            ResumeLayout(false);
        }

        private ProductInfoEntity _entity
        {
            get { return (ProductInfoEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Click fires on user clicks and keyboard toggles but not when _Load assigns Checked,
            // so loading values never reaches _OnValidated.
            uxPlatform86.Click += _OnValidated;
            uxPlatform64.Click += _OnValidated;
            uxUseMultiLng.Click += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxPlatform86.Click -= _OnValidated;
            uxPlatform64.Click -= _OnValidated;
            uxUseMultiLng.Click -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            uxPlatform86.Checked = _entity.Platform86.Value;
            uxPlatform64.Checked = _entity.Platform64.Value;
            uxUseMultiLng.Checked = _entity.UseMultiLng.Value;
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.Platform86", _entity.Platform86, uxPlatform86.Checked, SectionContext.NewSubContext(uxPlatform86.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.Platform64", _entity.Platform64, uxPlatform64.Checked, SectionContext.NewSubContext(uxPlatform64.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.UseMultiLng", _entity.UseMultiLng, uxUseMultiLng.Checked, SectionContext.NewSubContext(uxUseMultiLng.Name));
        }
    }
}
