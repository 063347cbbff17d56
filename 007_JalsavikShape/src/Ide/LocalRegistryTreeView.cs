/*
 * Shows the local registry as a tree that loads lazily. The constructor builds the icon list and a
 * dictionary of root keys, then Reset adds one node for each root. A node with subkeys gets a
 * placeholder child so that it shows an expand sign; OnBeforeExpand replaces the placeholder with
 * the real subkeys through _FillKey. GetRegistryKeyFromNode turns a node's FullPath back into a
 * key by looking up its first segment among the roots and opening the rest. Splitting on a
 * backslash requires the tree's PathSeparator to stay a backslash.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalsavik.WindowsAPI;
using Jalsavik.Misc;

namespace Jalsavik.Shape.Ide 
{
    // contains a TreeView with a way to browse through all local registry keys like regedit
    internal class LocalRegistryTreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// Keyed by RegistryKey.Name, e.g. "HKEY_LOCAL_MACHINE". That is also the text of the root
        /// node, so the first FullPath segment finds its root here.
        /// </summary>
        private Dictionary<string, RegistryKey> _rootKeys;

        private System.ComponentModel.IContainer _components;
        private System.Windows.Forms.ImageList _imageList;
        private const string _dummyText = "__more__";

        private bool _showCurrentConfig = true;

        [DefaultValue(true)]
        public bool ShowCurrentConfig {
            get {
                return _showCurrentConfig;
            }
            set {
                _showCurrentConfig = value;
                // At design time the constructor never creates _rootKeys, so Reset is skipped
                // there.
                if(!DesignTime.InDesignTime) {
                    this.Reset();
                }
            }
        }

        public LocalRegistryTreeView() {
            // In the designer the constructor stops here, so the control has no images, no roots
            // and no nodes.
            if(DesignTime.InDesignTime) {
                return;
            }
            _components = new Container();
            _imageList = new ImageList(_components);
            _imageList.ColorDepth = ColorDepth.Depth32Bit;
            _imageList.ImageSize = new Size(16, 16);
            // Image order is computer, folder, open folder; _AddKey uses index 1 for closed nodes
            // and index 2 for selected ones.
            try {
                _imageList.Images.Add(WinAPIHelper.SystemIcons.MyComputer);
                _imageList.Images.Add(WinAPIHelper.SystemIcons.Folder);
                _imageList.Images.Add(WinAPIHelper.SystemIcons.OpenFolder);
            } catch(DllNotFoundException) { // no shell32 (Mono): the program's own folder image
                // The list is cleared first so that images added before the failure do not shift
                // the indices.
                _imageList.Images.Clear();
                _imageList.Images.AddRange(new Image[] { Properties.Resources.Folder16, Properties.Resources.Folder16, Properties.Resources.Folder16 });
            }
            ImageList = _imageList;

            _InitDict();
            Reset();
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(_components != null) {
                    _components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void _AddDictEntry(RegistryKey key) {
            _rootKeys.Add(key.Name, key);
        }
        
        private void _InitDict() {
            _rootKeys = new Dictionary<string, RegistryKey>();
            _AddDictEntry(Registry.ClassesRoot);
            _AddDictEntry(Registry.CurrentUser);
            _AddDictEntry(Registry.LocalMachine);
            _AddDictEntry(Registry.Users);
            _AddDictEntry(Registry.CurrentConfig);
        }

        public void Reset() {
            // Reset drops all nodes, so every expanded branch collapses and loads again on demand.
            this.Nodes.Clear();
            
            foreach(RegistryKey key in _rootKeys.Values) {
                if(!_showCurrentConfig && key.Name.StartsWith("HKEY_CURRENT_CONFIG")) {
                    continue;
                }
                _AddKey(this.Nodes, key);
            }
        }

        public RegistryKey GetRegistryKeyFromNode(TreeNode node) {
            if(node == null) {
                return null;
            }
            
            string path = node.FullPath;
            if(path.Length == 0) {
                return null;
            }

            // Only the first separator splits the path, e.g. "HKEY_CURRENT_USER\Software\Foo"
            // gives "HKEY_CURRENT_USER" and "Software\Foo", which is then opened relative to that
            // root.
            string[] parts = node.FullPath.Split(new char[] {'\\'}, 2);

            // rootkey?
            bool isRootKey = false;
            // A single segment means the node is a root, which comes straight from the dictionary.
            if(parts.Length == 1) {
                isRootKey = true;
            } else if(parts.Length != 2) {
                return null;
            }

            // find (root)key in tree
            if(!_rootKeys.ContainsKey(parts[0])) {
                return null;
            }
            RegistryKey workKey = _rootKeys[parts[0]];
            if(isRootKey) {
                return workKey;
            }

            try {
                // Each call opens a new read-only handle. A missing subkey gives null from
                // OpenSubKey, and a denied one gives null through the catch.
                RegistryKey subKey = workKey.OpenSubKey(parts[1]);
                return subKey;
            } catch(System.Security.SecurityException) {
                return null;
            }
        }

        private void _AddKey(TreeNodeCollection parentNodeCollection, RegistryKey key) {
            _AddKey(parentNodeCollection, key, key.Name);
        }

        private void _AddKey(TreeNodeCollection parentNodeCollection, RegistryKey key, string keyDisplayName) {
            TreeNode node = new TreeNode(keyDisplayName);
            node.ImageIndex = 1;
            node.SelectedImageIndex = 2;
            // The Tag holds the opened key, or null for a key that could not be opened.
            node.Tag = key;

            if(key == null) { // invalid key (possibly access denied)
                node.ForeColor = Color.Gray;
            } else if(key.SubKeyCount > 0) { // no "+" sign if no subkeys
                TreeNode dummy = new TreeNode(_dummyText);
                node.Nodes.Add(dummy);
            }

            parentNodeCollection.Add(node);
        }

        private void _FillKey(TreeNode parentNode) {
            // Clearing removes the placeholder, and on refresh it also removes the old children.
            parentNode.Nodes.Clear();
            // The key is resolved again from the node path rather than taken from the node's Tag.
            RegistryKey key = this.GetRegistryKeyFromNode(parentNode);
            if(key == null) {
                return;
            }
            string[] subKeyNames = key.GetSubKeyNames();
            RegistryKey tmpKey;
            foreach(string s in subKeyNames) {
                try {
                    tmpKey = key.OpenSubKey(s);
                    this._AddKey(parentNode.Nodes, tmpKey, s);
                } catch(System.Security.SecurityException) {
                    // A subkey that cannot be opened still appears as a gray node with a null Tag
                    // and no children.
                    this._AddKey(parentNode.Nodes, null, s);
                }
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) {
            base.OnBeforeExpand(e);
            using(new WaitCursor()) {
                TreeNode node = e.Node.FirstNode;
                // Only a placeholder first child triggers loading, so a node that is already
                // filled keeps its children when expanded again.
                if(node != null && node.Text == _dummyText) {
                    this._FillKey(e.Node);
                }
            }
        }
        
        protected override void OnItemDrag(ItemDragEventArgs e) {
            base.OnItemDrag(e);
            TreeNode item = e.Item as TreeNode;
            // Nodes with a null Tag, which are keys that could not be opened, cannot be dragged.
            if(item != null && item.Tag != null) {
                List<RegistryDataItem> items = new List<RegistryDataItem>();
                // A key drag carries the node text as Name, kind Unknown and no value; a root
                // node's text is its full name, a child's text only its own subkey name.
                items.Add(new RegistryDataItem((RegistryKey)item.Tag, item.Text, RegistryValueKind.Unknown, null));
                this.DoDragDrop(new DataObject(LocalRegistryBrowser.DragDropFormat, items), DragDropEffects.Move);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            if(e.KeyCode == Keys.F5) { // refresh
                if(this.SelectedNode != null) {
                    // F5 reloads the selected node's children from the registry, even if the node
                    // is collapsed.
                    this._FillKey(this.SelectedNode);
                }
            }
            base.OnKeyDown(e);
        }
    }
}
