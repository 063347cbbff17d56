using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Additional information for a group of items in a statusbar or statusstrip
    /// </summary>
    public class StatusBarGroup
    {
        #region "Variables"

        /// <summary>
        /// Dictionary of items in this group
        /// Since ToolStrip and StatusBar are internally DesignerBased
        /// we need to remember our items.
        /// </summary>
        private Dictionary<string, ToolStripItem> _itemsDict;

        #endregion

        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public StatusBarGroup()
        {
            // Names are the keys, so each name identifies at most one item in the group.
            _itemsDict = new Dictionary<string, ToolStripItem>();
        }

        /// <summary>
        /// Adds a custom item to this group
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="item">item to add</param>
        public void Add(string name, ToolStripItem item)
        {
            // Only records the item. Placing it on a strip is left to the caller, for example
            // through AllItems. A duplicate name throws ArgumentException, and a null name throws
            // ArgumentNullException.
            _itemsDict.Add(name, item);
        }

        /// <summary>
        /// Removes an item that was added earlier
        /// </summary>
        /// <param name="name">unique name</param>
        public void Remove(string name)
        {
            // An unknown name is ignored. Removing an item here does not take it off any strip it
            // was placed on.
            _itemsDict.Remove(name);
        }

        /// <summary>
        /// Gets an item by its name
        /// </summary>
        /// <param name="name">unique name</param>
        public ToolStripItem this[string name]
        {
            get
            {
                // An unknown name throws KeyNotFoundException.
                return _itemsDict[name];
            }
        }

        /// <summary>
        /// Gets an item by its name and performs a cast to its type
        /// </summary>
        /// <typeparam name="T">type of the item</typeparam>
        /// <param name="name">unique name</param>
        public T Get<T>(string name) where T : ToolStripItem
        {
            // Throws InvalidCastException when the item stored under the name is not a T.
            return (T)_itemsDict[name];
        }

        public IEnumerable<ToolStripItem> AllItems
        {
            get
            {
                // The order follows the dictionary, which does not promise insertion order. Adding
                // or removing items while this is being enumerated throws
                // InvalidOperationException.
                foreach (var item in _itemsDict.Values)
                {
                    yield return item;
                }
            }
        }

        #region "predefined costum items"

        /// <summary>
        /// Adds an empty space with a fixed width
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="width">fixed width in pixels</param>
        public void AddSpace(string name, int width)
        {
            var item = new ToolStripStatusLabel("");
            // AutoSize must be off before the size is set, or the label would size itself to its
            // text and ignore the fixed width. Only the width changes, and the label keeps its own
            // height.
            item.AutoSize = false;
            item.Size = new Size(width, item.Size.Height);
            Add(name, item);
        }

        /// <summary>
        /// Adds a text
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="text">text</param>
        public void AddText(string name, string text)
        {
            var item = new ToolStripStatusLabel(text);
            Add(name, item);
        }

        /// <summary>
        /// Adds a text with a fixed width
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="text">text</param>
        /// <param name="width">fixed width in pixels</param>
        public void AddTextFixedSize(string name, string text, int width)
        {
            var item = new ToolStripStatusLabel(text);
            item.AutoSize = false;
            item.Size = new Size(width, item.Size.Height);
            // The fixed width can exceed the content, so text and image are kept at the left
            // instead of centred.
            item.TextAlign = item.ImageAlign = ContentAlignment.MiddleLeft;
            Add(name, item);
        }

        /// <summary>
        /// Adds an image with a caption
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="image">image</param>
        /// <param name="text">text</param>
        public void AddImageText(string name, Image image, string text)
        {
            var item = new ToolStripStatusLabel(text, image);
            Add(name, item);
        }

        /// <summary>
        /// Adds an image with a caption and a fixed width
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="image">image</param>
        /// <param name="text">text</param>
        /// <param name="width">fixed width in pixels</param>
        public void AddImageTextFixedSize(string name, Image image, string text, int width)
        {
            var item = new ToolStripStatusLabel(text, image);
            item.AutoSize = false;
            item.Size = new Size(width, item.Size.Height);
            item.TextAlign = item.ImageAlign = ContentAlignment.MiddleLeft;
            Add(name, item);
        }

        /// <summary>
        /// Adds a progressbar with a fixed width
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="min">minimum value for the progress</param>
        /// <param name="max">maximum value for the progress</param>
        /// <param name="value">initial value for the progress</param>
        /// <param name="width">fixed width in pixels</param>
        public void AddProgress(string name, int min, int max, int value, int width)
        {
            var item = new ToolStripProgressBar();
            item.Minimum = min;
            item.Maximum = max;
            // Value is set after both bounds because ToolStripProgressBar rejects a value outside
            // Minimum..Maximum with ArgumentOutOfRangeException.
            item.Value = value;
            item.Size = new Size(width, item.Size.Height);
            Add(name, item);
        }

        /// <summary>
        /// Adds a seperator, which looks like
        /// a vertical line
        /// </summary>
        /// <param name="name">unique name</param>
        public void AddSeparator(string name)
        {
            var item = new ToolStripSeparator();
            Add(name, item);
        }

        #endregion

        #region "modifying the status bar"

        /// <summary>
        /// Sets a new text for a text element
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="text">new text</param>
        public void SetText(string name, string text)
        {
            // The item must already sit on a strip, because Owner is that strip. From another
            // thread the update is queued with BeginInvoke and applied later on the UI thread. The
            // call returns at once, so the text may not have changed yet.
            if (_itemsDict[name].Owner.InvokeRequired)
                _itemsDict[name].Owner.BeginInvoke(new SetTextInvokeHandler(_SetText), _itemsDict[name], text);
            else
                _SetText(_itemsDict[name], text);
        }

        /// <summary>
        /// called when a status bar is invoked 
        /// to perform the update
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="text">new text</param>
        private void _SetText(ToolStripItem item, string text)
        {
            // Always runs on the thread that owns the strip.
            item.Text = text;
        }
        /// <summary>
        /// Delegate for invoking _SetText
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="text">new text</param>
        private delegate void SetTextInvokeHandler(ToolStripItem item, string text);

        /// <summary>
        /// Sets a new image for an element
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="image">new image</param>
        public void SetImage(string name, Image image)
        {
            // Same marshalling as SetText. The image is applied later when the caller is on
            // another thread.
            if (_itemsDict[name].Owner.InvokeRequired)
                _itemsDict[name].Owner.BeginInvoke(new SetImageInvokeHandler(_SetImage), _itemsDict[name], image);
            else
                _SetImage(_itemsDict[name], image);
        }

        /// <summary>
        /// called when a status bar is invoked 
        /// to perform the update
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="image">the image</param>
        private void _SetImage(ToolStripItem item, Image image)
        {
            item.Image = image;
        }

        /// <summary>
        /// Delegate for invoking _SetImage
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="image">the image</param>
        private delegate void SetImageInvokeHandler(ToolStripItem item, Image image);

        /// <summary>
        /// Sets a new value for a progress element
        /// </summary>
        /// <param name="name">unique name</param>
        /// <param name="value">new value</param>
        public void SetProgress(string name, int value)
        {
            // The cast runs on the calling thread before queueing. An item that is not a progress
            // bar throws InvalidCastException right here.
            if (_itemsDict[name].Owner.InvokeRequired)
                _itemsDict[name].Owner.BeginInvoke(new SetProgressInvokeHandler(_SetProgress), (ToolStripProgressBar)_itemsDict[name], value);
            else
                _SetProgress((ToolStripProgressBar)_itemsDict[name], value);
        }

        /// <summary>
        /// called when a status bar is invoked 
        /// to perform the update
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="value">the value</param>
        private void _SetProgress(ToolStripProgressBar item, int value)
        {
            // A value outside Minimum..Maximum throws here. When the call was queued, that
            // exception surfaces on the UI thread, not in the caller.
            item.Value = value;
        }
        /// <summary>
        /// Delegate for invoking _SetProgress
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="value">the value</param>
        private delegate void SetProgressInvokeHandler(ToolStripProgressBar item, int value);

        #endregion

        #endregion
    }
}
