namespace Jalsavik.Controls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// Provides a TreeView control that displays a check box for each element in it's
/// tree with tri-state (mixed state) support.
/// </summary>
public class TreeViewTriState : TreeViewImageEvents
{
	#region Members
	/// <summary>
	/// Width and height of every state image. The image list scales added images to this size, so
	/// the fallback bitmaps also show at 16 by 16.
	/// </summary>
	private const int       IMAGE_SIZE   = 16;

	private IContainer      _components;
	private ImageList       _imageList;

	/// <summary>
	/// Node whose state image received the mouse-down; null when no mouse press is in progress.
	/// </summary>
	private TreeNodeTriState  _clickedNode;
	/// <summary>
	/// Node whose state image is under the mouse, or null. Used to choose Hot or Normal when a key
	/// press ends.
	/// </summary>
	private TreeNodeTriState  _mouseInNode;
	/// <summary>
	/// Node pressed with Enter or Space; cleared on key-up or on any other key.
	/// </summary>
	private TreeNodeTriState  _keypressedNode;
	#endregion
	
	#region Construction & Destruction
	/// <summary>
	/// Constructor
	/// </summary>
	public TreeViewTriState()
	{
        TreatNodeTextAsImage = true;
        
        _components = new Container();
		// The list is kept even while CheckBoxes is false, so it can be attached again later.
		_imageList  = _CreateImageList();

        _clickedNode = null;
		_mouseInNode = null;
		_keypressedNode = null;

        // Set through base because this class's own ImageList setter throws.
        base.ImageList = _imageList;
	}
	#endregion
	#region Properties
	/// <summary>
	/// Specifies whether tri state check boxes are displayed next to the tree nodes.
	/// </summary>
	[DefaultValueAttribute(true)]
	public bool CheckBoxes
	{
		get
		{
			// Check boxes are shown exactly when the internal image list is attached; there is no
			// separate flag.
			return base.ImageList != null;
		}
		set
		{
			if (value) base.ImageList = _imageList;
			else       base.ImageList = null;
		}
	}
	#endregion
	#region Methods
	/// <summary>
	/// Disposes resources held onto by the control.
	/// </summary>
	protected override void Dispose(bool disposing)
    {
        // The image list belongs to _components, so disposing it here frees the state images too.
        if (disposing)
			if (_components != null) _components.Dispose();

		base.Dispose(disposing);
	}
    //------------------------------------------------------
	/// <summary>
	/// Gets called when the mouse enter the state image.
	/// </summary>
	protected override void OnImageMouseEnter(TreeNodeMouseHoverEventArgs e)
	{
		base.OnImageMouseEnter(e);
		if (!(e.Node is TreeNodeTriState)) return;
		TreeNodeTriState node = (TreeNodeTriState)e.Node;

		// During a press only the node where it began shows Pressed, so moving back onto it
		// restores the pressed look.
		if (_clickedNode != null) 
		{
			if ((object)node == (object)_clickedNode)
			  node.StateModifier = TreeNodeTriState.StateModifierEnum.Pressed;
			else
			  node.StateModifier = TreeNodeTriState.StateModifierEnum.Normal;
		}
		else
		{
			// No press is pending, so hovering only highlights.
			node.StateModifier = TreeNodeTriState.StateModifierEnum.Hot;
		}

		_mouseInNode = node;
	}
	/// <summary>
	/// Gets called when the mouse leave the state image.
	/// </summary>
	protected override void OnImageMouseLeave(TreeNodeMouseHoverEventArgs e)
	{
		base.OnImageMouseLeave(e);
		if (!(e.Node is TreeNodeTriState)) return;
		TreeNodeTriState node = (TreeNodeTriState)e.Node;

		node.StateModifier = TreeNodeTriState.StateModifierEnum.Normal;
		_mouseInNode = null;
	}
	/// <summary>
	/// Gets called when the mouse button is pressed on the state image.
	/// </summary>
	protected override void OnImageMouseDown(TreeNodeMouseClickEventArgs e)
	{
		base.OnImageMouseDown(e);
		if (!(e.Node is TreeNodeTriState)) return;
		TreeNodeTriState node = (TreeNodeTriState)e.Node;

		node.StateModifier = TreeNodeTriState.StateModifierEnum.Pressed;
		// Remembered so the release can be matched against the node where the press started.
		_clickedNode = node;
		// Selecting the node lets Enter or Space act on the same node afterwards.
		this.SelectedNode  = node;
	}
	/// <summary>
	/// Gets called when the mouse button is released on the state image.
	/// </summary>
	protected override void OnImageMouseUp(TreeNodeMouseClickEventArgs e)
	{
		base.OnImageMouseUp(e);
		if (!(e.Node is TreeNodeTriState)) return;
		TreeNodeTriState node = (TreeNodeTriState)e.Node;

		node.StateModifier = TreeNodeTriState.StateModifierEnum.Hot;
		// A click counts only when press and release land on the same node; releasing over another
		// box raises nothing.
		if ((object)node == (object)_clickedNode) OnStateClick(new StateClickEventEventArgs(node));
		_clickedNode = null;
	}
	/// <summary>
	/// Gets called when a mouse button is released over a TreeViewTriState control.
	/// </summary>
	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);

		// Any release ends the press, so releasing outside every state image cancels the click.
		_clickedNode = null;
	}
	/// <summary>
	/// Gets called when a key is pressed.
	/// </summary>
	protected override void OnKeyDown(KeyEventArgs	e)
	{
		Keys k = e.KeyCode;
		// Enter and Space act like a mouse press on the selected node's box.
		if(k == Keys.Enter || k == Keys.Space)
		{
			if (this.SelectedNode == null) return;
			if (!(this.SelectedNode is TreeNodeTriState)) return;
			TreeNodeTriState node = (TreeNodeTriState)this.SelectedNode;

			node.StateModifier = TreeNodeTriState.StateModifierEnum.Pressed;
			_keypressedNode = node;
		}
		else
		{
			// Any other key cancels a pending key press and restores the look the node would have
			// without it.
			if (_keypressedNode != null)
			{
				if ((object)_keypressedNode == (object)_mouseInNode)
					_keypressedNode.StateModifier = TreeNodeTriState.StateModifierEnum.Hot;
				else
					_keypressedNode.StateModifier = TreeNodeTriState.StateModifierEnum.Normal;
				_keypressedNode = null;
			}
		}

		base.OnKeyDown(e);
	}
	/// <summary>
	/// Gets called when a key is released.
	/// </summary>
	protected override void OnKeyUp(KeyEventArgs e)
	{
		Keys k = e.KeyCode;
		if(k == Keys.Enter || k == Keys.Space)
		{
			if (this.SelectedNode == null) return;
			if (!(this.SelectedNode is TreeNodeTriState)) return;
			TreeNodeTriState node = (TreeNodeTriState)this.SelectedNode;

			// Hot if the mouse still rests on the box, otherwise Normal.
			if ((object)node == (object)_mouseInNode) 
			  node.StateModifier = TreeNodeTriState.StateModifierEnum.Hot;
			else
			  node.StateModifier = TreeNodeTriState.StateModifierEnum.Normal;

			// Raised only when the same node received the key-down; if the selection changed in
			// between, no click is raised.
			if ((object)node == (object)_keypressedNode) OnStateClick(new StateClickEventEventArgs(node));
			_keypressedNode = null;
		}

		base.OnKeyUp(e);
	}
	#endregion
	#region StateClick event
	/// <summary>
	/// State Click event
	/// </summary>
	[Description("Event raised when mouse clicked on a state."),Category("TreeViewTriState"),Browsable(true)]
	public event StateClickEventHandler StateClicked;
	/// <summary>
	/// Raises the StateClick event.
	/// </summary>
	protected virtual void OnStateClick(StateClickEventEventArgs e)
	{
		if (this.StateClicked != null)
			this.StateClicked(this, e);
	}
	#endregion
	#region Hided TreeView properties
	/// <summary>
	/// Every setter of the hidden properties calls this, so any assignment to them throws.
	/// </summary>
	private void _YouCantDoThat()
	{
		throw new ProgrammingException("This property is internally used by this class. You can't use it.");
	}

	/// <summary>
	/// Hide the TreeView ImageList property because it might get overridden/changed by the developer.
	/// </summary>
	[Browsable(false)]
	new public ImageList	ImageList              { get{return null;} set{_YouCantDoThat();} }
	/// <summary>
	/// Hide the TreeView ImageIndex property because it might get overridden/changed by the developer.
	/// </summary>
	[Browsable(false)]
	new public int			ImageIndex             { get{return -1;}  set{_YouCantDoThat();} }
	/// <summary>
	/// Hide the TreeView ImageKey property because it might get overridden/changed by the developer.
	/// </summary>
	[Browsable(false)]
	new public string		ImageKey               { get{return "";}  set{_YouCantDoThat();} }
	/// <summary>
	/// Hide the TreeView SelectedImageIndex property because it might get overridden/changed by the developer.
	/// </summary>
	[Browsable(false)]
	new public int			SelectedImageIndex     { get{return -1;}  set{_YouCantDoThat();} }
	/// <summary>
	/// Hide the TreeView SelectedImageKey property because it might get overridden/changed by the developer.
	/// </summary>
	[Browsable(false)]
	new public string		SelectedImageKey       { get{return "";}  set{_YouCantDoThat();} }
	/// <summary>
	/// Don't let the developer choose whatever he wants.
	/// </summary>
	[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	new public bool			TreatNodeTextAsImage
	{
		set
		{
			base.TreatNodeTextAsImage = value;
		}
		get
		{
			return base.TreatNodeTextAsImage;
		}
	}

	#endregion
	#region Internal methods
	private ImageList _CreateImageList()
	{
        // Passing the container ties the list's lifetime to this control's Dispose.
        ImageList imageList = new ImageList(_components);
		imageList.ColorDepth = ColorDepth.Depth32Bit;
		imageList.ImageSize  = new Size(IMAGE_SIZE,IMAGE_SIZE);

		// Themed check boxes are used when visual styles are available, otherwise bundled bitmaps.
		// Both paths must add the same twelve images in the same order.
		if (VisualStyleRenderer.IsSupported)
		{
			_FillImageListWithVisualStyleRenderer(imageList);
		}
		else
		{
			_FillImageListWithDefaultRenderer(imageList);
		}
		
		return imageList;
	}
	
	private void _FillImageListWithVisualStyleRenderer(ImageList imageList)
	{
		// BackColor is read once here and baked into the themed images; a later BackColor change
		// does not alter their background.
		Brush backgroundBrush = new SolidBrush(this.BackColor);

		// One renderer serves all twelve images; SetParameters switches its element before each
		// draw.
		VisualStyleRenderer r = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);
		// The order fixes the indices: 0-2 Normal, 3-5 Hot, 6-8 Pressed, 9-11 Disabled, each as
		// Unchecked, Checked, Mixed. For example, checked and hot is index 4.
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.UncheckedNormal);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.CheckedNormal);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.MixedNormal);
		
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.UncheckedHot);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.CheckedHot);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.MixedHot);
		
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.UncheckedPressed);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.CheckedPressed);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.MixedPressed);
		
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.UncheckedDisabled);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.CheckedDisabled);
		_AddImageToListWithVisualStyleRenderer(imageList,backgroundBrush, r, VisualStyleElement.Button.CheckBox.MixedDisabled);

		backgroundBrush.Dispose();
	}

	private void _AddImageToListWithVisualStyleRenderer(ImageList imageList, 
		                                                Brush backgroundBrush,
		                                                VisualStyleRenderer visualStyleRenderer,
		                                                VisualStyleElement visualStyleElement)
	{
		Rectangle drawingRect = new Rectangle(0,0,IMAGE_SIZE,IMAGE_SIZE);
		
		Bitmap bitmap = new Bitmap(IMAGE_SIZE,IMAGE_SIZE,PixelFormat.Format32bppArgb);
		Graphics graphics = Graphics.FromImage(bitmap);
		// Filling first gives opaque pixels wherever the theme part leaves gaps, so the box sits
		// on the tree's back colour.
		graphics.FillRectangle(backgroundBrush,drawingRect);
		
		// This must come before DrawBackground, since the renderer draws whatever element it was
		// last set to.
		visualStyleRenderer.SetParameters(visualStyleElement);
		visualStyleRenderer.DrawBackground(graphics,drawingRect);
		
		imageList.Images.Add(bitmap);

		graphics.Dispose();
	}

	private void _FillImageListWithDefaultRenderer(ImageList imageList)
	{
		// Same order as the themed path: Unchecked, Checked, Mixed for each look.
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.UncheckedNormal);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.CheckedNormal);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.MixedNormal);

		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.UncheckedHot);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.CheckedHot);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.MixedHot);

		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.UncheckedPressed);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.CheckedPressed);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.MixedPressed);

		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.UncheckedDisabled);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.CheckedDisabled);
		imageList.Images.Add(Jalsavik.Controls.Resources.TreeViewTriState.TreeViewTriState.MixedDisabled);
	}
	#endregion
	#region Classes
	/// <summary>
	/// State click event args.
	/// </summary>
	public class StateClickEventEventArgs : EventArgs
	{
		private TreeNodeTriState _node;

		/// <summary>
		/// Gets the clicked node.
		/// </summary>
		public TreeNodeTriState Node {get{return _node;}}

		public StateClickEventEventArgs(TreeNodeTriState node)
		{
			_node = node;
		}
	}
	/// <summary>
	/// Represents the method that will handle the StateClick event of a TreeViewTriState.
	/// </summary>
	public delegate void StateClickEventHandler(object sender,StateClickEventEventArgs e);
	#endregion
}
}
