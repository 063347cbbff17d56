/*
 * Shows a combo box's list view in a popup window sized to its items, with a size grip along the
 * bottom. ShowPopup takes the list view from the combo box, docks it into the popup and hooks
 * click and Return handlers that close the popup. OnClosed unhooks those handlers and clears the
 * popup's controls.
 */
using System.Windows.Forms;

namespace Jalsavik.Controls {
  public class ListViewComboBoxPopup : PopupWindowBase {
    #region Auto Generated Components

    FormBottomSizeGrip uxSizeGrip;

    #endregion

    private ListViewComboBox _listViewComboBox;
    private ListViewEx _listView { get { return _listViewComboBox.ListView; } }

    public ListViewComboBoxPopup() {
      InitializeComponent();
    }

    public void ShowPopup(ListViewComboBox listViewComboBox, int minHeight, int maxHeight) {
      _listViewComboBox = listViewComboBox;
      var height = maxHeight;
      if(_listView.Items.Count > 0) {
        // Item count times the last item's height plus 5, clamped to minHeight..maxHeight; e.g. 10
        // items of 18 px with limits 50 and 300 give 185.
        height = System.Math.Max(minHeight, System.Math.Min(height, (_listView.Items.Count * _listView.Items[_listView.Items.Count-1].Bounds.Height) + 5));
      }
      // The grip's height is added so the list area keeps the computed height.
      this.Size = new System.Drawing.Size(listViewComboBox.Width, height + uxSizeGrip.Height);

      _listView.Dock = DockStyle.Fill;
      this.Controls.Add(_listView);
      _listView.BringToFront();

      _listView.MouseClick += ListView_MouseClick;
      _listView.KeyDown += _listView_KeyDown;
      base.ShowPopup(_listViewComboBox);
    }

    protected override void OnClosed(System.EventArgs e) {
      // Guards against a close before ShowPopup has run, when there is no list view to unhook.
      if(_listViewComboBox != null) {
        _listView.MouseClick -= ListView_MouseClick;
        _listView.KeyDown -= _listView_KeyDown;
      }
      this.Controls.Clear();
      base.OnClosed(e);
    }

    private void ListView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
      // A click that leaves nothing selected keeps the popup open.
      if (_listView.SelectedItems.Count > 0) {
        this.Close();
      }
    }

    private void _listView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      if(e.KeyCode == System.Windows.Forms.Keys.Return) {
        this.Close();
      }
    }

    private void InitializeComponent() {
      this.uxSizeGrip = new Jalsavik.Controls.FormBottomSizeGrip();
      this.SuspendLayout();
      // 
      // uxSizeGrip
      // 
      this.uxSizeGrip.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.uxSizeGrip.Location = new System.Drawing.Point(0, 230);
      this.uxSizeGrip.Name = "uxSizeGrip";
      this.uxSizeGrip.Size = new System.Drawing.Size(261, 5);
      this.uxSizeGrip.TabIndex = 0;
      // 
      // ListViewComboBoxPopup
      // 
      this.ClientSize = new System.Drawing.Size(261, 235);
      this.Controls.Add(this.uxSizeGrip);
      this.Name = "ListViewComboBoxPopup";
      this.ResumeLayout(false);
    }
  }
}
