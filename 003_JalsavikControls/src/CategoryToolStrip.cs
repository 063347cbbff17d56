using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Vertical Toolstrip that manages several ToolStripButtons as Categories 
    /// for SelectionChangedHandler
    /// </summary>
    public class CategoryToolStrip : ToolStripEx
    {
        /// <summary>
        /// the reason of the last selection change (programming-code or user-click)
        /// </summary>
        Reason _reason;

        /// <summary>
        /// the selection change reasons
        /// </summary>
        public enum Reason { Code, User }

        /// <summary>
        /// CTOR
        /// </summary>
        public CategoryToolStrip()
        {
            // Code is the resting state; Item_Click switches to User only for the duration of one
            // SelectItem call.
            _reason = Reason.Code;

            // set default styles
            GripStyle = ToolStripGripStyle.Hidden;
            // These assignments match the DefaultValue attributes below; changing one requires
            // changing the other or the designer serializes wrong values.
            ImageScalingSize = new System.Drawing.Size(24, 24);
            Dock = System.Windows.Forms.DockStyle.Right;
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        }

        #region "customized events"
        /// <summary>
        /// SelectionChanged-Event (FascadeEvent service for StandardEvents)
        /// </summary>
        public delegate void SelectionChangedHandler(CategoryToolStrip sender, ToolStripButton item, object tag, Reason reason);

        /// <summary>
        /// SelectionChanged-Event (FascadeEvent service for StandardEvents)
        /// </summary>
        [Category("CategoryToolstrip")]
        public event SelectionChangedHandler SelectionChanged;
        #endregion
        #region "custom properties with newly-set default values"
        // Custom-Properties are needed to set default values by the @[DefaultValue...] attribute

        /// <summary>
        /// the grip-style of the toolstrip (defaults to ToolStripGripStyle.Hidden)
        /// </summary>
        [DefaultValue(typeof(ToolStripGripStyle), "Hidden")]
        public new ToolStripGripStyle GripStyle
        {
            get { return base.GripStyle; }
            set { base.GripStyle = value; }
        }

        /// <summary>
        /// the image-scaling size of the toolstrip (defaults to new Size(24, 24)) 
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Size), "24,24")]
        public new System.Drawing.Size ImageScalingSize
        {
            get { return base.ImageScalingSize; }
            set { base.ImageScalingSize = value; }
        }

        /// <summary>
        /// the dock-style of the toolstrip (defaults to DockStyle.Right)
        /// </summary>
        [DefaultValue(DockStyle.Right)]
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        /// <summary>
        /// the layout-style of the toolstrip (defaults to ToolStripLayoutStyle.VerticalStackWithOverflow)
        /// </summary>
        [DefaultValue(ToolStripLayoutStyle.VerticalStackWithOverflow)]
        public new ToolStripLayoutStyle LayoutStyle
        {
            get { return base.LayoutStyle; }
            set { base.LayoutStyle = value; }
        }

        #endregion

        #region "selection methods"
        /// <summary>
        /// selects a ToolStripButton (colorize)
        /// </summary>
        /// <param name="item"></param>
        public void SelectItem(ToolStripButton item)
        {
            // The selected state is the ControlDark back color, so a button the caller colors
            // ControlDark counts as selected and raises no event.
            foreach (ToolStripItem control in Items)
            {
                // is it a tool-strip-button?
                if ((control is ToolStripButton))
                {
                    // cast object as tool-button
                    ToolStripButton tsb = (ToolStripButton)control;

                    // is it selected?
                    if (object.ReferenceEquals(tsb, item))
                    {
                        // not already selected?
                        if (tsb.BackColor != System.Drawing.SystemColors.ControlDark)
                        {
                            // select it
                            tsb.BackColor = System.Drawing.SystemColors.ControlDark;

                            // call event
                            OnSelectionChanged(tsb);
                        }
                    }
                    else
                        // not selected => defaults
                        tsb.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// If you want to select a ToolStripButton by the sender object of
        /// the ToolStripButton' click-event pass control instead of compare
        /// the righ'th argument of the event-handler with explicit castings
        /// </summary>
        /// <param name="tag">a ToolStripButton or a tag
        /// if this is a toolstripbutton it will be selected,
        /// otherwise the button with the matching tag will be selected
        /// </param>

        public void SelectItem(object tag)
        {
            // A ToolStripButton is matched by reference; anything else is compared with each
            // button's Tag, and a null tag resets every button without raising an event.
            if (tag is ToolStripButton)
            {
                SelectItem((ToolStripButton)tag);
            }

            else foreach (ToolStripItem control in Items)
            {
                // is it a tool-strip-button?
                if ((control is ToolStripButton))
                {
                    // cast object as tool-button
                    ToolStripButton tsb = (ToolStripButton)control;

                    // do my tag (object) match the same definitions as the passed ones?
                    if (((tsb.Tag != null) && (tsb.Tag.Equals(tag))))
                    {
                        // not already selected?
                        if (tsb.BackColor != System.Drawing.SystemColors.ControlDark)
                        {
                            // select it
                            tsb.BackColor = System.Drawing.SystemColors.ControlDark;

                            // call event
                            OnSelectionChanged(tsb);
                        }
                    }
                    else
                        // not selected => defaults
                        tsb.BackColor = this.BackColor;
                }
            }
        }
        #endregion

        #region "manage/delegate SelectionChanged-Events to all buttons"
        /// <summary>
        /// allows the class to react if a ToolStripButton is added
        /// </summary>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            if (e.Item is ToolStripButton)
            {
                // Only buttons are wired; other item types never change the selection.
                e.Item.Click += new EventHandler(this.Item_Click);
            }

            base.OnItemAdded(e);
        }

        /// <summary>
        /// allows the class to react if a ToolStripButton is removed
        /// </summary>
        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            if (e.Item is ToolStripButton)
            {
                // remove the selection-event handler
                e.Item.Click -= this.Item_Click;
            }

            // call underlying event
            base.OnItemRemoved(e);
        }

        /// <summary>
        /// The button- ( or component- ) Click-Event got fired
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            // Save reason (by user)
            _reason = Reason.User;

            // redirect the click-event
            SelectItem(sender);

            // reset to default
            _reason = Reason.Code;
        }

        /// <summary>
        /// raises the SelectionChanged event
        /// </summary>
        protected virtual void OnSelectionChanged(ToolStripButton item)
        {
            // raise event
            if (this.SelectionChanged != null)
                this.SelectionChanged(this, item, item.Tag, _reason);
        }
        #endregion

    }

}
