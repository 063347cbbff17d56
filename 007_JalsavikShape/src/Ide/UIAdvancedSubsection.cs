/*
 * Shows a UI control entity's Publish, Subscribe and Condition children in a tree with one branch
 * per kind, and lets the user add, remove and reorder them. The editor for the selected child
 * appears in uxSubsectionPanel. The static map pairs each child type with its section type and is
 * passed to the base class. Selecting a node hands its Tag entity to
 * _ChangeSubEntityAndSubSection. Each add, remove or move runs as a command through
 * CommandController, and with the reload mode set to WhenThisOrSubEntityChanges the tree is
 * rebuilt by _LoadSubEntityList.
 */
using System.Collections.Generic;
using System.Windows.Forms;



using Jalsavik.Project;

using Jalsavik.Shape.WixBase;

using Jalsavik.Shape.Project;

using Jalsavik.Controls;



namespace Jalsavik.Shape.Ide
{

    internal partial class UIAdvancedSubsection : SubEntitySectionBase
    {
        /// <summary>
        /// Child entity type to editor section type. It is filled once in the static constructor
        /// and only read afterwards.
        /// </summary>
        static Dictionary<System.Type, System.Type> _entToSectionMap;

        static UIAdvancedSubsection()
        {
            _entToSectionMap = new Dictionary<System.Type, System.Type>();
            _entToSectionMap.Add(typeof(UIControlPublish), typeof(UIAdvPublishSubsection));
            _entToSectionMap.Add(typeof(UIControlSubscribe), typeof(UIAdvSubscribeSubsection));
            _entToSectionMap.Add(typeof(UIControlCondition), typeof(UIAdvConditionSubsection));
        }

        public UIAdvancedSubsection()
        {
            _EnsureDesignTime();
            InitializeComponent();
        }

        public UIAdvancedSubsection(UIControlEntity controlEntity, Context context)
            : base(controlEntity, "/reference/setupdesign/dialogeditor", _entToSectionMap, context)
        {
            InitializeComponent();

            // The base class places the sub editor sections in this panel, which sits below the
            // tree and size grip.
            _subSectionContainer = uxSubsectionPanel;

            // With this mode the section also reloads when a child changes, so edits made in a sub
            // editor reach the tree labels.
            _autoReloadMode = AutoReloadMode.WhenThisOrSubEntityChanges;
        }

        UIControlEntity _entity
        {
            get
            {
                return (UIControlEntity)_editingEntity;
            }
        }

        /// <summary>
        /// These are the three untagged branch headers. They are recreated on every reload, so
        /// references from before a reload point to discarded nodes.
        /// </summary>
        TreeNode _publishNode, _subscribeNode, _conditionNode;

        private void uxAdvTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Branch headers carry no Tag, so selecting one clears the sub editor instead of
            // opening one.
            if (e.Node == null || e.Node.Tag == null)
            {
                _ChangeSubEntityAndSubSection(null);
                return;
            }

            _ChangeSubEntityAndSubSection(e.Node.Tag as EntityBase);
        }

        private void uxAdd_Subscribe_Click(object sender, System.EventArgs e)
        {
            // The new subscribe starts with unspecified event and attribute values. Adding it
            // through a command keeps the change in the command controller, and selecting it is
            // queued on the async scheduler with the new entity as the argument.
            UIControlSubscribe newSubscribe = new UIControlSubscribe(SerializationContext.Empty, _entity, UIControlEntity.EventType._Unspecified, UIControlSubscribe.AttributeType._Unspecified);

            CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlSubscribe>(newSubscribe, this._entity, (string)new LocString("Commands.UI.Add.Subscribe"), SectionContext.NewSubContext("AddSub")));

            CommandController.AsyncScheduler.Add(new SelectSubEntityInListHandler(_SelectSubEntityInList), new object[] { newSubscribe });
        }

        private void uxAdd_Condition_Click(object sender, System.EventArgs e)
        {
            // default(WixAET_Condition_Action_Enum) is the enum's zero value, which becomes the
            // new condition's starting action.
            UIControlCondition newCondition = new UIControlCondition(SerializationContext.Empty, _entity, default(WixAET_Condition_Action_Enum));

            CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlCondition>(newCondition, this._entity, (string)new LocString("Commands.UI.Add.Condition"), SectionContext.NewSubContext("AddSub")));

            CommandController.AsyncScheduler.Add(new SelectSubEntityInListHandler(_SelectSubEntityInList), new object[] { newCondition });
        }

        private void uxAdd_Publish_Click(object sender, System.EventArgs e)
        {
            UIControlPublish newPublish = new UIControlPublish(SerializationContext.Empty, _entity, UIControlEntity.EventType._Unspecified);

            CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlPublish>(newPublish, this._entity, (string)new LocString("Commands.UI.Add.Publish"), SectionContext.NewSubContext("AddSub")));

            CommandController.AsyncScheduler.Add(new SelectSubEntityInListHandler(_SelectSubEntityInList), new object[] { newPublish });
        }

        protected override bool _SelectSubEntityInList(EntityBase subEntityToSelect)
        {
            // The node is looked up by its Tag. The result is true whether or not a matching node
            // was found.
            uxAdvTree.SelectedNode = uxAdvTree.FindNodeByTag(subEntityToSelect);
            return true;
        }

        protected override void _SetEntityDependantControlStates()
        {
            // Remove is shown only for child nodes, which have a parent. The three branch headers
            // and an empty selection hide it.
            uxRemTS.Visible = (uxAdvTree.SelectedNode != null && uxAdvTree.SelectedNode.Parent != null);
        }

        protected override void _LoadSubEntityList()
        {
            uxAdvTree.Nodes.Clear();

            _publishNode = uxAdvTree.Nodes.Add("Publish");
            _subscribeNode = uxAdvTree.Nodes.Add("Subscribe");
            _conditionNode = uxAdvTree.Nodes.Add("Condition");

            // The headers were just created, so these Clear calls find nothing to remove.
            _publishNode.Nodes.Clear();
            foreach (UIControlPublish pub in _entity.Publish)
            {
                _publishNode.Nodes.Add(pub.DisplayName).Tag = pub;
            }

            _subscribeNode.Nodes.Clear();
            foreach (UIControlSubscribe sub in _entity.Subscribe)
            {
                _subscribeNode.Nodes.Add(sub.DisplayName).Tag = sub;
            }

            _conditionNode.Nodes.Clear();
            foreach (UIControlCondition condition in _entity.Condition)
            {
                _conditionNode.Nodes.Add(condition.DisplayName).Tag = condition;
            }
        }

        private void uxAdvTree_RADragStart(object sender, TreeViewRearrange.RADragStartEventArgs e)
        {
            // Only tagged entity nodes may start a drag, so a branch header can never be moved.
            if (e.DragNode.Tag != null)
                e.StartDrag = true;
        }

        private void uxAdvTree_RADragOver(object sender, TreeViewRearrange.RADragOverEventArgs e)
        {
            // A move is allowed only above or below a node whose Tag has the same runtime type as
            // the dragged one. A Publish dropped next to a Condition, or onto a header, gets None.
            if (e.DropNodeInsertionPosition == TreeViewRearrange.NodeHitPosition.Above || e.DropNodeInsertionPosition == TreeViewRearrange.NodeHitPosition.Below)
            {
                if (e.DropNode != null && e.DropNode.Tag != null)
                {
                    if (e.DropNode.Tag.GetType() == e.DragNode.Tag.GetType())
                    {
                        e.Action = DragDropEffects.Move;
                        return;
                    }
                }
            }
            e.Action = DragDropEffects.None;
        }

        private void uxAdvTree_RADrop(object sender, TreeViewRearrange.RADropEventArgs e)
        {
            // Drops that RADragOver refused arrive with None and are ignored.
            if (e.Action == DragDropEffects.None)
                return;

            EntityBase dragEntity = (EntityBase)e.DragNode.Tag;
            EntityBase dropEntity = (EntityBase)e.DropNode.Tag;
            
            int dropIndex = 0, dragIndex = 0;

            // Each kind has its own list on the entity, so both indexes are taken from the list
            // that matches the dragged type.
            if (dragEntity is UIControlCondition)
            {
                dropIndex = _entity.Condition.IndexOf((UIControlCondition)dropEntity);
                dragIndex = _entity.Condition.IndexOf((UIControlCondition)dragEntity);
            }
            else if (dragEntity is UIControlPublish)
            {
                dropIndex = _entity.Publish.IndexOf((UIControlPublish)dropEntity);
                dragIndex = _entity.Publish.IndexOf((UIControlPublish)dragEntity);
            }
            else if (dragEntity is UIControlSubscribe)
            {
                dropIndex = _entity.Subscribe.IndexOf((UIControlSubscribe)dropEntity);
                dragIndex = _entity.Subscribe.IndexOf((UIControlSubscribe)dragEntity);
            }
            else
            {
                throw new ProgrammingException("unknown type");
            }

            // With the list [A, B, C], dragging A (index 0) below C (index 2) gives dropIndex 3.
            // Because 3 > 0 it becomes 2, which is A's final position once it is taken out.
            // Dragging C above A gives 0, which is left unchanged.
            if (e.DropNodeInsertionPosition == TreeViewRearrange.NodeHitPosition.Below)
                dropIndex++;

            if (dropIndex > dragIndex)
                dropIndex--; // the moved entry is removed first

            if (dropIndex < 0)
                dropIndex = 0; // because the -- up there could get us < 0

            // The command gets the dragged entity and its final index rather than the drop target,
            // whatever the entity's type.
            MoveControlPublishCommand command = new MoveControlPublishCommand(_entity, dragEntity, dropIndex, SectionContext.NewSubContext("MoveControlAction"));

            CommandController.ExecuteCommand(command);
        }

        private void uxAddTS_Click(object sender, System.EventArgs e)
        {
            // The Add menu opens under the button's lower-left corner. The button's bounds are
            // relative to its toolbar, so the owner converts them to screen coordinates.
            uxAddMenu.Show(uxAddTS.Owner.PointToScreen(new System.Drawing.Point(uxAddTS.Bounds.Left, uxAddTS.Bounds.Bottom)));
        }

        private void uxRemTS_Click(object sender, System.EventArgs e)
        {
            // _SetEntityDependantControlStates hides this button while no child is selected, so a
            // null selection here is treated as a programming error.
            if (uxAdvTree.SelectedNode == null)
            {
                throw new ProgrammingException("Remove button was pressed although no selected tree element");
            }

            CommandBase command = null;

            // The generic remove command is chosen by the runtime type of the selected Tag, and
            // each kind has its own undo label.
            if (uxAdvTree.SelectedNode.Tag is UIControlCondition)
            {
                command = new RemoveSubEntityCommand<UIControlEntity, UIControlCondition>(this._entity, (UIControlCondition)uxAdvTree.SelectedNode.Tag, (string)new LocString("Commands.UI.Remove.Condition"), SectionContext.NewSubContext("RemSub"));
            }
            else if (uxAdvTree.SelectedNode.Tag is UIControlSubscribe)
            {
                command = new RemoveSubEntityCommand<UIControlEntity, UIControlSubscribe>(this._entity, (UIControlSubscribe)uxAdvTree.SelectedNode.Tag, (string)new LocString("Commands.UI.Remove.Subscribe"), SectionContext.NewSubContext("RemSub"));
            }
            else if (uxAdvTree.SelectedNode.Tag is UIControlPublish)
            {
                command = new RemoveSubEntityCommand<UIControlEntity, UIControlPublish>(this._entity, (UIControlPublish)uxAdvTree.SelectedNode.Tag, (string)new LocString("Commands.UI.Remove.Publish"), SectionContext.NewSubContext("RemSub"));
            }
            else
            {
                throw new ProgrammingException("Unknown type in selected node in tree view");
            }

            CommandController.ExecuteCommand(command);
        }
    }
}
