using Jalsavik.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Drawing.Design;


namespace Jalsavik.Controls
{
	
	
	/// <summary>
	/// Represents a special button, that can be easily associated to a textbox or any other UserControl.<br />
    /// Generates a new GUID and passes it as string to the associated textbox.
	/// </summary>
	public class NewGuidButton : GlassButton
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NewGuidButton" /> class.
		/// </summary>
		public NewGuidButton() : base()
		{
            // The button shows only an image. The Text override below keeps the text empty.
            base.Text = "";
            base.Image = Jalsavik.Controls.Resources.NewGuidButton.NewGuidButton.New;
            Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ImageAlign = ContentAlignment.BottomRight;
            // The 23x23 size and top-right anchor suit placing the button next to a text box.
            Size = new Size(23, 23);
		}
		
		#region Properties...
		
		/// <summary>
		/// Sets and gets the control, such as a text box, to associate the button with.
		/// </summary>
		public Control AssociatedTextControl
		{
			get
			{
				return _associatedTextControl;
			}
			
			set
			{
				_associatedTextControl = value;
			}

		}

		private Control _associatedTextControl;
		
		#endregion Properties
		
		#region Events...
		
		protected override void OnClick(System.EventArgs e)
		{
            if (_associatedTextControl != null)
            {
			    // Format "B" gives the 38-character braced form, for example
			    // {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
			    _associatedTextControl.Text = Guid.NewGuid().ToString("B");
			    // Focus goes to the linked control and back, so its validators check the new value.
			    if (_associatedTextControl.Focus()) Focus();
            }
			
			// Base is called last, so Click handlers already see the new text.
			base.OnClick(e);
		}
		
		#endregion Events
		
		#region Hide inherited/new properties from PropertyGrid
		
        /// <summary>
        /// The DefaultValue matches the constructor, so the designer serializes Anchor only when it
        /// differs.
        /// </summary>
        [DefaultValue(AnchorStyles.Top | AnchorStyles.Right)]
        public override AnchorStyles Anchor
        {
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }

        [Browsable(false)]
        public override string Text
		{
			get
			{
				// Text always reads as empty, and any value set is replaced with an empty string.
				return "";
			}
			set
			{
				base.Text = "";
			}
		}
		
        [Browsable(false)]
        public new Image Image
		{
			get
			{
				// The getter always returns null and the setter ignores values. The image set on
				// base in the constructor is still the one drawn.
				return null;
			}
			set
			{
			}
		}
		
		#endregion Hide inherited/new properties from PropertyGrid
		
	}
	
}
