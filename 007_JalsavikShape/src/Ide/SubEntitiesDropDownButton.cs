using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Tool strip drop-down "New ..." whose items each add one kind of sub-entity to a list entity through
    /// an undoable command; <see cref="Images"/> holds the icon of each kind under its key.
    /// </summary>
    internal class SubEntitiesDropDownButton : ToolStripDropDownButton
    {
        public delegate void NewEntityCreatedHandler(EntityBase entity);

        /// <summary>Raised after a new sub-entity was added.</summary>
        public event NewEntityCreatedHandler NewEntityCreated;

        private readonly EntityBase _listEntity;
        private readonly ImageList _images = new ImageList();
        private readonly string _commandPrefix;

        public SubEntitiesDropDownButton(EntityBase listEntity, string commandPrefix)
        {
            _listEntity = listEntity;
            _commandPrefix = commandPrefix;
            _images.ColorDepth = ColorDepth.Depth32Bit;
            _images.ImageSize = new Size(16, 16);
        }

        public ImageList Images
        {
            get { return _images; }
        }

        protected EntityBase _ListEntity
        {
            get { return _listEntity; }
        }

        /// <summary>Adds a menu item creating an entity of the given type; its icon is stored under imageKey.</summary>
        protected void _AddEntityType(Type entityType, string text, string imageKey, Image image)
        {
            if (image != null)
                _images.Images.Add(imageKey, image);
            ToolStripMenuItem item = new ToolStripMenuItem(text, image);
            item.Name = "uxNew" + entityType.Name;
            item.Tag = entityType;
            item.Click += new EventHandler(_item_Click);
            DropDownItems.Add(item);
        }

        private void _item_Click(object sender, EventArgs e)
        {
            Type entityType = (Type)((ToolStripItem)sender).Tag;
            EntityBase entity = _CreateEntity(entityType);
            CommandController controller = _listEntity.CommandController;
            Type commandType = typeof(AddSubEntityCommand<,>).MakeGenericType(_listEntity.GetType(), entityType);
            string description = new LocString(_commandPrefix + "Add." + entityType.Name);
            controller.AddCommandToList((CommandBase)Activator.CreateInstance(commandType, entity, _listEntity, description,
                _CommandContext));
            foreach (CommandBase command in _CreateAdditionalCommands(entity))
                controller.AddCommandToList(command);
            controller.ExecuteCommandList(description);
            if (NewEntityCreated != null)
                NewEntityCreated(entity);
        }

        /// <summary>The owning section's context (so that undo comes back there), named after this button.</summary>
        protected Context _CommandContext
        {
            get
            {
                for (System.Windows.Forms.Control c = Owner; c != null; c = c.Parent)
                    if (c is SectionBase && ((SectionBase)c).SectionContext != null)
                        return ((SectionBase)c).SectionContext.NewSubContext(Name ?? "");
                return Context.CreateRootContext().NewSubContext(Name ?? "");
            }
        }

        /// <summary>A new entity of the type (serialization context, list entity, proposed name).</summary>
        protected virtual EntityBase _CreateEntity(Type entityType)
        {
            return (EntityBase)Activator.CreateInstance(entityType, SerializationContext.Empty, _listEntity, _GetNewName(entityType));
        }

        /// <summary>Further commands run in the same undo step as the addition.</summary>
        protected virtual List<CommandBase> _CreateAdditionalCommands(EntityBase newEntity)
        {
            return new List<CommandBase>();
        }

        /// <summary>A name not yet used in the list: the type name without "Entity", numbered.</summary>
        protected string _GetNewName(Type entityType)
        {
            string stem = entityType.Name.Replace("CustomActionEntity", "").Replace("Entity", "");
            List<string> used = new List<string>();
            foreach (EntityBase e in ((ISubEntities)_listEntity).SubEntitiesAsBase)
                used.Add(e.ElementName);
            for (int i = 1; ; i++)
                if (!used.Contains(stem + i))
                    return stem + i;
        }

        /// <summary>A plain 16x16 icon with a letter, for kinds without an own image.</summary>
        protected static Image _LetterIcon(string letter, Color color)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(color))
            using (Font f = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold, GraphicsUnit.Point))
            {
                g.FillRectangle(b, 1, 1, 14, 14);
                g.DrawString(letter, f, Brushes.White, 2, 1);
            }
            return bmp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _images.Dispose();
            base.Dispose(disposing);
        }
    }
}
