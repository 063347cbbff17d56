using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.FileAnalyzerNS;

namespace Jalsavik.Controls
{
    /// <summary>
    /// A ListView that displays the icons available in a PE file.
    /// 
    /// It will extract the icons of every PE file, not only ICO files.
    /// </summary>
    public class PEFileIconSelector : ListViewEx
    {
        private IContainer _components;
        private ImageList _imageList;
        private int _iconSize;

        #region public properties

        /// <summary>
        /// Gets or sets the view. Hide the inherited property
        /// and set the default value to View.Tile.
        /// </summary>
        [DefaultValue(View.Tile)]
        public new View View
        {
            get { return base.View; }
            set { base.View = value; }
        }

        /// <summary>
        /// Gets or sets the tile size. Hide the inherited property
        /// and set the default value to 48,48
        /// </summary>
        [DefaultValue(typeof(Size), "48,48")]
        public new Size TileSize
        {
            get { return base.TileSize; }
            set { base.TileSize = value; }
        }

        #endregion

        // Sets the required size of the icon and adjusts the tilesize and the imagelist to it
        private void _SetIconSize(int iconSize)
        {
            _iconSize = iconSize;
            // The tile is 16 pixels larger than the icon in each direction, so the default 32
            // gives 48x48, matching the TileSize default.
            TileSize = new Size(_iconSize + 16, _iconSize + 16);
            _imageList.ImageSize = new Size(_iconSize, _iconSize);
        }

        /// <summary>
        /// Constructor. Sets View to Tile
        /// </summary>
        public PEFileIconSelector()
        {
            View = View.Tile;
            this.ShowItemToolTips = true;

            _components = new System.ComponentModel.Container();
            _imageList = new ImageList(_components);
            _imageList.ColorDepth = ColorDepth.Depth32Bit; // we cannot use the designer here, as _iconSize must be set first.
            LargeImageList = _imageList;
            _SetIconSize(32);
        }

        /// <summary>
        /// Extracts the icons from a file and shows them
        /// </summary>
        /// <param name="fileName">The file name of a PE file</param>
        /// <param name="iconSize">Sets the iconsize for the icons</param>
        public void FillWithPEIcons(string fileName, int iconSize)
        {
            // The as cast yields null for files that are not PE files, and the overload then only
            // clears the view.
            PEFileType file = FileAnalyzer.Analyze(fileName) as PEFileType;
            FillWithPEIcons(file, iconSize);
        }

        /// <summary>
        /// Extracts the icons from a PEFile and shows them.
        /// 
        /// You must cast the result of FileAnalyzer.Analyze to a PEFileType to get an object that can be passed to this function.
        /// </summary>
        /// <param name="peFile">The PEFile</param>
        /// <param name="iconSize">Sets the iconsize for the icons</param>
        public void FillWithPEIcons(PEFileType peFile, int iconSize)
        {
            _SetIconSize(iconSize);

            // The view is cleared before the null check, so a null file leaves it empty.
            _imageList.Images.Clear();
            Items.Clear();
            Update(); // Force immediate removal of contents from screen

            if (peFile == null)
            {
                return;
            }

            // Show modeless progressbar
            ProgressTask t = ProgramManagerAdvancedBase.Get.ProgressDialogManager.StartTask((string)new LocString("PEFileIconSelector.ExtractingIcons"));
            // There is one progress step per icon index, but progress is reported only for icons
            // that load, so the bar may stop short of the end.
            int numberOfIcons = peFile.GetNumberOfIcons();
            t.AdjustNumberOfSteps(numberOfIcons);


            for (int i = 0; i < numberOfIcons; i++)
            {
                // Get Icon
                byte[] iconfile = peFile.ExtractIcon(i);
                if (iconfile != null)    // Extraction succeeded? (Not every icon can be extracted successfully)
                {
                    Icon icon=null;
                    try
                    {
                        // The requested size picks the closest matching image inside the .ico
                        // data.
                        icon = new Icon(new MemoryStream(iconfile, false), new Size(_iconSize, _iconSize));
                    }
                    catch (Exception)
                    {
                        // Could not load icon. Skip this one.
                    }

                    if (icon != null)
                    {
                        // Add icon to imagelist
                        _imageList.Images.Add(icon);

                        // Add icon to listview
                        ListViewItem newItem = new ListViewItem();
                        // Exactly one image is added per item, so the last image index belongs to
                        // this item.
                        newItem.ImageIndex = _imageList.Images.Count - 1;
                        // SetNewSize relies on every item's Tag being an ItemData. The id keeps
                        // the icon's index in the file even when earlier icons were skipped.
                        newItem.Tag = new ItemData(i, iconfile, icon);

                        // Display iconcount as ToolTipText
                        IconFileType iconFile = FileAnalyzer.Analyze(new MemoryStream(iconfile, false), ".ico") as IconFileType;
                        if (iconFile != null)
                        {
                            newItem.ToolTipText = iconFile.IconFile.Header.ImageCount.ToString();
                        }

                        Items.Add(newItem);
                        // The view repaints at file indexes 0, 4, 8 and so on, so it updates while
                        // loading without redrawing for every icon.
                        if (i % 4 == 0)
                        {
                            Refresh();
                        }

                        t.ReportProgress();
                        // Cancelling is checked only after an icon has loaded successfully.
                        if (t.UserWantsToCancel)
                            break;
                    }
                }

            }
            // This runs after both completion and cancelling, so the progress task is always
            // ended.
            t.Finished();

            Refresh();
        }

        /// <summary>
        /// Changes the icon size of the icons and sets a new tile size
        /// </summary>
        public void SetNewSize(int iconSize)
        {
            BeginUpdate();

            // The image list is detached while its images are rebuilt, and BeginUpdate keeps the
            // control from repainting in between.
            LargeImageList = null;
            _imageList.Images.Clear();

            _SetIconSize(iconSize);
            foreach (ListViewItem item in Items)
            {
                // Images are re-added in item order, so each item's ImageIndex from loading again
                // points to its own icon.
                _imageList.Images.Add(new Icon(((ItemData)item.Tag).Icon, new Size(_iconSize, _iconSize)));
            }

            LargeImageList = _imageList;

            EndUpdate();
        }

        /// <summary>
        /// Contains the data of the items
        /// </summary>
        public class ItemData
        {
            private int _id;
            private byte[] _iconData;
            private Icon _icon;

            /// <summary>
            /// The id of the icon in the PEFile
            /// </summary>
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// The raw .ico file
            /// </summary>
            public byte[] IconData
            {
                get { return _iconData; }
            }

            /// <summary>
            /// The Icon, loaded from the .ico file (IconData)
            /// </summary>
            public Icon Icon
            {
                get { return _icon; }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public ItemData(int id, byte[] iconData, Icon icon)
            {
                _id = id;
                _iconData = iconData;
                _icon = icon;
            }
        }
    }
}
