/*
 * Pairs a key tree with a value list and keeps them in step. Picking a key in the tree reports it
 * as the selected entity and shows its values in the list, while the list's own navigation moves
 * the tree selection. Init must follow construction, since InitializeComponent creates both views
 * that Init configures.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
  internal class RegistryExplorer : ShapeExplorer
  {
    public RegistryExplorer()
      : base()
    {
      InitializeComponent();
    }


    private RegistryTreeView uxKeys;
    private RegistryListView uxValues;


    public void Init(RegistryKeyEntity rootKey, RegistrySection section, ContextMenuStrip? contextMenu, ComponentEntity? featureFilter)
    {
      Init(uxKeys, uxValues);
      // The drag-drop manager is built before the views' Init calls because both views receive
      // this same instance.
      _dragDropMgr = new RegistryDragDrop(uxKeys, uxValues, section, components);
      uxKeys.Init(rootKey!, section, true, contextMenu!, featureFilter, (RegistryDragDrop)_dragDropMgr);
      uxValues.Init(rootKey!, section, true, contextMenu!, featureFilter, (RegistryDragDrop)_dragDropMgr);
      uxKeys.SelectedTreeElementChanged += new ExplorerTreeView.SelectedTreeElementChangedHandler(uxKeys_SelectedTreeElementHasChanged);
      uxValues.CurrentTreeElementChanged += new ExplorerListView.CurrentTreeElementChangedHandler(uxValues_CurrentTreeElementHasChanged);
      uxValues.SelectedEntityChanged += new ExplorerListView.SelectionChangedHandler(uxValues_SelectedEntityHasChanged);
    }

    private void uxKeys_SelectedTreeElementHasChanged(IExplorerTreeElement selectedTreeElement)
    {
      List<EntityBase> list = new List<EntityBase>();
      list.Add((EntityBase)selectedTreeElement);
      OnSelectedEntityChanged(list);
      uxValues.CurrentTreeElement = selectedTreeElement;
    }

    private void uxValues_SelectedEntityHasChanged(List<EntityBase> selectedEntities)
    {
      OnSelectedEntityChanged(selectedEntities);
    }

    private void uxValues_CurrentTreeElementHasChanged(IExplorerTreeElement selectedTreeElement) 
    { 
      uxKeys.SelectedTreeElement = selectedTreeElement;
    }


    /// <summary>
    /// Hidden from the designer; reads and writes the tree's selected key.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public RegistryKeyEntity? CurrentKey
    {
      get { return (RegistryKeyEntity)uxKeys.SelectedTreeElement!; }
      set { uxKeys.SelectedTreeElement = value; }
    }

    public List<EntityBase> CurrentSelection { get { return uxValues.CurrentSelection; } }

    /// <summary>
    /// Designer layout: the tree is docked left at 409 pixels wide, the splitter sits at x 409, and
    /// the value list fills the rest of the 860-wide control.
    /// </summary>
    private void InitializeComponent()
    {
      this.uxKeys = new RegistryTreeView();
      this.uxValues = new RegistryListView();
      this.SuspendLayout();
      // 
      // uxSplitter
      // 
      this.uxSplitter.Location = new System.Drawing.Point(409, 0);
      this.uxSplitter.Size = new System.Drawing.Size(7, 294);
      // 
      // uxKeys
      // 
      this.uxKeys.Dock = System.Windows.Forms.DockStyle.Left;
      this.uxKeys.Location = new System.Drawing.Point(0, 0);
      this.uxKeys.MinimumSize = new System.Drawing.Size(150, 10);
      this.uxKeys.Name = "uxKeys";
      this.uxKeys.Size = new System.Drawing.Size(409, 294);
      this.uxKeys.TabIndex = 0;
      // 
      // uxValues
      // 
      this.uxValues.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uxValues.HoveredItem = null;
      this.uxValues.Location = new System.Drawing.Point(416, 0);
      this.uxValues.MinimumSize = new System.Drawing.Size(150, 10);
      this.uxValues.Name = "uxValues";
      this.uxValues.Size = new System.Drawing.Size(444, 294);
      this.uxValues.TabIndex = 2;
      this.uxValues.UseCompatibleStateImageBehavior = false;
      // 
      // RegistryExplorer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.uxValues);
      this.Controls.Add(this.uxKeys);
      this.Name = "RegistryExplorer";
      this.Size = new System.Drawing.Size(860, 294);
      this.Controls.SetChildIndex(this.uxKeys, 0);
      this.Controls.SetChildIndex(this.uxSplitter, 0);
      this.Controls.SetChildIndex(this.uxValues, 0);
      this.ResumeLayout(false);

    }

  }
}
