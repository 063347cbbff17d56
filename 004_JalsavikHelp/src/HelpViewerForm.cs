/*
 * Shows a help file in a two-pane window: on the left, a TreeView table of contents built
 * recursively from the file's folder tree; on the right, a renderer control that displays one
 * document. Each tree node carries its help element in Tag. Selecting a node renders that
 * document, or a folder's first document, through IHelpRenderer. ShowDocument reuses this path by
 * selecting the matching node, and renders directly only when the selection would not change.
 */
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Help.Resources.TocImages;

namespace Jalsavik.Help
{
	/// <summary>
	/// The help window: the table of contents of a help file on the left, the selected document on the right.
	/// </summary>
	internal class HelpViewerForm : Form
	{
		private HelpFile _helpFile;
		private TreeView _toc;
		private Control _renderer;

		public HelpFile HelpFile {
			get {
				return _helpFile;
			}
		}

		public HelpViewerForm(HelpFile helpFile) {
			_helpFile = helpFile;
			Text = helpFile.Name;
			Size = new Size(800, 560);
			StartPosition = FormStartPosition.CenterScreen;

			ImageList images = new ImageList();
			images.ColorDepth = ColorDepth.Depth32Bit;
			images.Images.Add("Structure", Toc.Structure);
			images.Images.Add("Folder", Toc.Folder);
			images.Images.Add("Document", Toc.Document);

			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;

			_toc = new TreeView();
			_toc.Dock = DockStyle.Fill;
			// Keeps the current entry highlighted while focus is in the document pane.
			_toc.HideSelection = false;
			_toc.ImageList = images;
			_toc.AfterSelect += new TreeViewEventHandler(_toc_AfterSelect);
			// The root folder gets the "Structure" image and is shown with the help file's name
			// instead of the folder's own name.
			TreeNode root = _AddNode(_toc.Nodes, _helpFile.RootFolder, "Structure");
			root.Text = _helpFile.Name;
			root.Expand();
			split.Panel1.Controls.Add(_toc);

			_renderer = HelpViewer.CreateRenderer();
			_renderer.Dock = DockStyle.Fill;
			split.Panel2.Controls.Add(_renderer);

			Controls.Add(split);
			// Set after the split is added to the form, so the distance applies within the
			// container's docked size.
			split.SplitterDistance = 220;
		}

		private TreeNode _AddNode(TreeNodeCollection nodes, HelpElementBase element, string imageKey) {
			// The node key is the element id, and the same image is used whether the node is
			// selected or not; children get the Folder or Document image according to their type.
			TreeNode node = nodes.Add(element.Id, element.Name, imageKey, imageKey);
			node.Tag = element;
			HelpFolder folder = element as HelpFolder;
			if (folder != null) {
				foreach (HelpElementBase child in folder.ChildElements) {
					_AddNode(node.Nodes, child, (child is HelpFolder) ? "Folder" : "Document");
				}
			}
			return node;
		}

		private TreeNode _FindNode(TreeNodeCollection nodes, HelpDocument doc) {
			foreach (TreeNode node in nodes) {
				// Depth-first search by reference against the Tag set in _AddNode; returns null
				// when the document is not in the tree.
				if (node.Tag == doc) {
					return node;
				}
				TreeNode found = _FindNode(node.Nodes, doc);
				if (found != null) {
					return found;
				}
			}
			return null;
		}

		/// <summary>Selects the document in the table of contents and shows it.</summary>
		public void ShowDocument(HelpDocument doc) {
			TreeNode node = _FindNode(_toc.Nodes, doc);
			// Selecting another node renders through AfterSelect.
			if (node != null && _toc.SelectedNode != node) {
				_toc.SelectedNode = node;
			} else {
				((IHelpRenderer)_renderer).Render(doc);
			}
		}

		private void _toc_AfterSelect(object sender, TreeViewEventArgs e) {
			HelpElementBase element = e.Node.Tag as HelpElementBase;
			// A folder shows its first document; a Tag that is neither folder nor document passes
			// null to Render.
			HelpDocument doc = (element is HelpFolder) ? ((HelpFolder)element).GetFirstDocument() : element as HelpDocument;
			((IHelpRenderer)_renderer).Render(doc);
		}
	}
}
