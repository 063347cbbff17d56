/*
 * Shows a registry tree docked on the left and a value list filling the rest, with a horizontal
 * size grip between them that resizes the tree against the list. Selecting a tree node turns it
 * into a registry key and passes that key to the list, which then shows the key's values.
 * DragDropFormat is the data format name that both child controls use when they start a drag, so a
 * drop target can accept entries from either one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Jalsavik.Shape.Ide
{
    // browser which shows a local registry tree (on the left) and a ListView (on the right)
    internal class LocalRegistryBrowser : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public LocalRegistryTreeView uiRegistryTreeView;

        private Jalsavik.Controls.ControlSizeGrip uxSizeGrip;
        public LocalRegistryListView uiRegistryListView;
        public const string DragDropFormat = "Jalsavik.Shape.LocalRegistryBrowser";

        public LocalRegistryBrowser()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void uiRegistryTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
            // GetRegistryKeyFromNode returns null for an unknown root, a missing key or a key that
            // cannot be opened; SetKey then leaves the list empty.
            uiRegistryListView.SetKey(uiRegistryTreeView.GetRegistryKeyFromNode(e.Node));
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            uiRegistryTreeView = new LocalRegistryTreeView();
            this.uiRegistryListView = new LocalRegistryListView();
            this.uxSizeGrip = new Jalsavik.Controls.ControlSizeGrip();
            this.SuspendLayout();
            // 
            // uiRegistryTreeView
            // 
            this.uiRegistryTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiRegistryTreeView.Location = new System.Drawing.Point(0, 0);
            this.uiRegistryTreeView.Name = "uiRegistryTreeView";
            this.uiRegistryTreeView.ShowCurrentConfig = true;
            this.uiRegistryTreeView.Size = new System.Drawing.Size(250, 338);
            this.uiRegistryTreeView.TabIndex = 0;
            this.uiRegistryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.uiRegistryTreeView_AfterSelect);
            // 
            // uiRegistryListView
            // 
            this.uiRegistryListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiRegistryListView.Location = new System.Drawing.Point(257, 0);
            this.uiRegistryListView.Name = "uiRegistryListView";
            this.uiRegistryListView.Size = new System.Drawing.Size(375, 338);
            this.uiRegistryListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.uiRegistryListView.TabIndex = 2;
            this.uiRegistryListView.UseCompatibleStateImageBehavior = false;
            this.uiRegistryListView.View = System.Windows.Forms.View.Details;
            // 
            // uxSizeGrip
            // 
            this.uxSizeGrip.ControlToSize = this.uiRegistryTreeView;
            this.uxSizeGrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxSizeGrip.Location = new System.Drawing.Point(250, 0);
            this.uxSizeGrip.Name = "uxSizeGrip";
            this.uxSizeGrip.OtherControl = this.uiRegistryListView;
            this.uxSizeGrip.Size = new System.Drawing.Size(7, 338);
            this.uxSizeGrip.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Horizontal;
            this.uxSizeGrip.TabIndex = 1;
            // 
            // LocalRegistryBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uiRegistryListView);
            this.Controls.Add(this.uxSizeGrip);
            this.Controls.Add(this.uiRegistryTreeView);
            this.Name = "LocalRegistryBrowser";
            this.Size = new System.Drawing.Size(632, 338);
            this.ResumeLayout(false);

        }

        #endregion

        public LocalRegistryListView ListView {
            get {
                return uiRegistryListView;
            }
        }

        public LocalRegistryTreeView TreeView {
            get {
                return uiRegistryTreeView;
            }
        }
    }
}
