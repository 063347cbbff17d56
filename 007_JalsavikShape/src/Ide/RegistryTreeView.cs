/*
 * Shows registry keys as a tree under a root node labelled "Target System", with shell icons for
 * the root and keys. Key renames are checked against sibling keys and then run as commands on the
 * section's command controller. The root and locked keys cannot be renamed, and neither the root
 * nor its direct children can be cut or copied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.WindowsAPI;


namespace Jalsavik.Shape.Ide
{
  internal class RegistryTreeView : ExplorerTreeView
  {
    private bool _allowEdit;

    public RegistryTreeView()
      : base()
    {
    }


    public void Init(RegistryKeyEntity rootKey, EntitySectionBase section, bool allowEdit, ContextMenuStrip? contextMenu, ComponentEntity? featureFilter, RegistryDragDrop ddMgr)
    {
      _allowEdit = allowEdit;
      Init(rootKey, contextMenu, section, _allowEdit, featureFilter, ddMgr);
    }


    protected override ImageList _GetStandardIcons()
    {
      try
      {
      return new ImageList()
      {
        ColorDepth = ColorDepth.Depth32Bit,
        Images = {
          {RegistryIcons.TARGETSYSTEM, WinAPIHelper.SystemIcons.MyComputer},
          {RegistryIcons.KEY, WinAPIHelper.SystemIcons.Folder },
          {RegistryIcons.KEY_SEL, WinAPIHelper.SystemIcons.OpenFolder }
        }
      };
      }
      catch (DllNotFoundException) // no shell32 (Mono): the program's own folder image
      {
        // All three keys map to the same image, so lookups by key still succeed.
        return new ImageList() { ColorDepth = ColorDepth.Depth32Bit, Images = {
          { RegistryIcons.TARGETSYSTEM, Properties.Resources.Folder16 }, { RegistryIcons.KEY, Properties.Resources.Folder16 }, { RegistryIcons.KEY_SEL, Properties.Resources.Folder16 } } };
      }
    }


    protected override bool _UpdateElement(TreeNode node, IExplorerTreeElement? entity)
    {
      RegistryKeyEntity key = (RegistryKeyEntity)entity!;
      node.Text = key.KeyName.Value;
      if (entity == _rootTreeElement)
      {
        node.Text = "Target System";
        node.ImageKey = RegistryIcons.TARGETSYSTEM;
        node.SelectedImageKey = RegistryIcons.TARGETSYSTEM;
      }
      else if (entity is RegistryKeyEntity)
      {
        node.ImageKey = RegistryIcons.KEY;
        node.SelectedImageKey = RegistryIcons.KEY_SEL;
        // Locked keys are drawn bold only when they hold at least one value or subkey. For
        // example, a locked key with no values and no subkeys keeps the normal font.
        if (((RegistryKeyEntity)entity).Locked && ((RegistryKeyEntity)entity).Values.Count +
                                                  ((RegistryKeyEntity)entity).SubKeys.Count > 0)
          node.NodeFont = new Font(Font, FontStyle.Bold);
      }
      else
        throw new ProgrammingException("Unknown entity type");
      return true;
    }


    protected override bool _CheckAllowLabelEdit(EntityBase entity)
    {
      return entity != _rootTreeElement && ( !(entity is RegistryKeyEntity) || !((RegistryKeyEntity)entity).Locked );
    }


    protected override bool _IsValidLabelEdit(EntityBase entity, String label)
    {
      RegistryKeyEntity key = (RegistryKeyEntity)entity.ParentEntity!;
      // Names must be non-empty, free of backslashes (the registry path separator) and not used by
      // another subkey of the parent; the edited key itself may match.
      return (key.GetSubKey(label) == null || key.GetSubKey(label) == entity) && (label.Length > 0 && ! label.Contains("\\"));
    }


    protected override void _UpdateEntity(EntityBase entity, String label)
    {
      // An unchanged name queues nothing. A rename needs a section because its controller and
      // context run the command.
      if (label == ((RegistryKeyEntity)entity).KeyName.Value)
        return;
      if (_section == null)
        throw new ProgrammingException("No section specified. Cannot update values");

      _section.CommandController.AddCommandToList(new ChangeBoxedValueCommand<String?>(((RegistryKeyEntity)entity).KeyName, label, "sub:changename", _section.SectionContext));
      _section.CommandController.ExecuteCommandList(new LocString("Commands.Registry.Modify.Key", label));
    }

    protected override bool _CheckAllowCutCopy(EntityBase entityToCutCopy)
    {
      // Example: a key directly under the root is refused, while a key one level deeper can be cut
      // or copied.
      return entityToCutCopy != _rootTreeElement && entityToCutCopy.ParentEntity != _rootTreeElement;
    }

  }
}
