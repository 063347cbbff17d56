/*
 * Handles drag-and-drop and cut/paste for the registry explorer's key tree and value list. Each
 * accepted drop becomes commands on the registry section's command controller. While dragging, the
 * base manager asks _CheckAllowedDropOperation or _CheckExternalDragDrop which effect is allowed,
 * then calls _MoveEntities, _RemoveEntitiesForCut or _ProcessExternalData to act. After the
 * commands run, the affected key recomputes its children's component ids. Drops onto the root
 * registry node are refused.
 */
using System.Collections.Generic;
using Jalsavik.Shape.Project;
using System.Windows.Forms;
using System.ComponentModel;

namespace Jalsavik.Shape.Ide
{
  internal class RegistryDragDrop : ExplorerDragDropManager
  {
    /// <summary>
    /// Supplies the command controller and context for every edit made here.
    /// </summary>
    private RegistrySection _section;


    public RegistryDragDrop(ExplorerTreeView treeView, ExplorerListView listView, RegistrySection section, IContainer components)
      : base(treeView, listView,
      "Jalsavik.Shape.RegistryInternalDragDrop",
      "Jalsavik.Shape.RegistryClipboard", components)
    {
      _section = section;
    }


    /// <summary>
    /// Removes the cut entries as one named command list. The first entry's parent is used as the
    /// parent of all, so the entries are expected to be siblings, and an empty list would fail on
    /// the index.
    /// </summary>
    protected override void _RemoveEntitiesForCut(List<EntityBase> entitiesToCut)
    {
      RemoveSubEntityCommand<RegistryKeyEntity, EntityBase> cmd = new RemoveSubEntityCommand<RegistryKeyEntity, EntityBase>
        ((RegistryKeyEntity)entitiesToCut[0].ParentEntity, entitiesToCut, "", _section.SectionContext.NewSubContext("RemoveRegValues"));
      _section.CommandController.AddCommandToList(cmd);
      _section.CommandController.ExecuteCommandList("Cut from registry");
      ((RegistryKeyEntity)entitiesToCut[0].ParentEntity).UpdateWixComponentIdForChilds();
    }


    protected override void _MoveEntities(List<EntityBase> sourceEntities, IExplorerTreeElement destination, bool copy)
    {
      RegistryKeyEntity destEntity = (RegistryKeyEntity)destination;

      // The user is asked at most once per drop. The first name clash sets this, and that answer
      // then applies to every later clash.
      ResolveTypesEnum overwrite = ResolveTypesEnum.AskUserOrAbort;

      List<EntityBase> entitiesToMoveCopy = new List<EntityBase>();
      List<EntityBase> entitiesToRemove = new List<EntityBase>();


      foreach (EntityBase srcEntity in sourceEntities)
      {
        // A clash means the destination already holds a value (or, below, a subkey) with the
        // source's name. On overwrite, the existing item is queued for removal and the source is
        // kept. Any other non-abort answer drops only that source. Example: moving values A and B
        // onto a key holding A, with overwrite chosen, removes the old A and moves both.
        if (  srcEntity is RegistryValueEntity 
             && destEntity.GetValue(((RegistryValueEntity)srcEntity).ValueName.Value) != null)
        {
          if ( overwrite == ResolveTypesEnum.AskUserOrAbort )
            overwrite = RegistrySection.AskUserForExistingEntity(destEntity.Key);
          // Returning here leaves nothing queued, because commands are only added after the loop.
          if (overwrite == ResolveTypesEnum.AbortDueToExistingItem)
            return;
          if (overwrite == ResolveTypesEnum.OverwriteExisting)
          {
            entitiesToRemove.Add(destEntity.GetValue(((RegistryValueEntity)srcEntity).ValueName.Value));
            entitiesToMoveCopy.Add(srcEntity);
          } 
        } 
        else if (  srcEntity is RegistryKeyEntity
                  && destEntity.GetSubKey(((RegistryKeyEntity) srcEntity).KeyName.Value)!= null )
        {
          if ( overwrite == ResolveTypesEnum.AskUserOrAbort )
            overwrite = RegistrySection.AskUserForExistingEntity(destEntity.Key);
          if (overwrite == ResolveTypesEnum.AbortDueToExistingItem)
            return;
          if (overwrite == ResolveTypesEnum.OverwriteExisting)
          {
            entitiesToRemove.Add(destEntity.GetSubKey(((RegistryKeyEntity) srcEntity).KeyName.Value));
            entitiesToMoveCopy.Add(srcEntity);
          }
        }
        else
          entitiesToMoveCopy.Add(srcEntity); 
      }

      if ( entitiesToRemove.Count > 0 )
      {
        // Removals go into the list ahead of the move command, so the clashing items are deleted
        // before the sources arrive under their names.
        foreach ( EntityBase toRemEntity in entitiesToRemove )
        {
          _section.CommandController.AddCommandToList
            (
            new RemoveSubEntityCommand<RegistryKeyEntity, EntityBase>
              ((RegistryKeyEntity)toRemEntity.ParentEntity, toRemEntity, "remove overwritten value/subkey", _section.SectionContext)
            );
        }
      }

      if ( entitiesToMoveCopy.Count > 0 )
      {
        _section.CommandController.AddCommandToList
          (new MoveRegistryCommand(destEntity, entitiesToMoveCopy, copy, _section.SectionContext));
      }

      // Runs the removals and the move together under one label, then recomputes component ids
      // under the destination.
      _section.CommandController.ExecuteCommandList(new LocString("Commands.Registry.Move"));
      ((RegistryKeyEntity)destination).UpdateWixComponentIdForChilds();
    }


    protected override DragDropEffects _CheckExternalDragDrop(IDataObject data, IExplorerTreeElement? possibleDestination)
    {
      // Only data in the local registry browser's format is accepted, and never onto the root.
      // Both copy and move are offered.
      if (data.GetDataPresent("Jalsavik.Shape.LocalRegistryBrowser") &&  (RegistryKeyEntity)possibleDestination != ((RegistryKeyEntity)possibleDestination!).ProjectData.Registry.RootRegistry)
        return DragDropEffects.Copy | DragDropEffects.Move;
      return DragDropEffects.None;
    }


    protected override DragDropEffects _CheckAllowedDropOperation(List<EntityBase> sourceEntities, IExplorerTreeElement? possibleDestination, bool copy)
    {
      if (possibleDestination == ((RegistryKeyEntity)possibleDestination!).ProjectData.Registry.RootRegistry)
        return DragDropEffects.None;

      foreach (EntityBase srcEntity in sourceEntities)
      {
        // A locked key anywhere in the selection blocks the whole drop.
        if (srcEntity is RegistryKeyEntity && ((RegistryKeyEntity)srcEntity).Locked)
          return DragDropEffects.None;
      }

      // A move back into the key the entries already sit in is refused. Only the first entry's
      // parent is compared.
      if (copy == false && sourceEntities.Count >= 1 && sourceEntities[0].ParentEntity == possibleDestination)
        return DragDropEffects.None;

      foreach (EntityBase entity in sourceEntities)
      {
        if (!_VerifyEntityToCopyMove(entity, (RegistryKeyEntity)possibleDestination!, copy))
          return DragDropEffects.None;
      }

      if (copy) 
        return DragDropEffects.Copy;
      else 
        return DragDropEffects.Move;
    }

    protected override void _ProcessExternalData(IDataObject data, IExplorerTreeElement? destination)
    {
      if (data.GetDataPresent("Jalsavik.Shape.LocalRegistryBrowser") == false)
        return ;
      // The payload is a list of RegistryDataItem. ProcessListToAdd adds it under the destination
      // and returns a key; if that key is not null, it is selected later through the async
      // scheduler.
      List<RegistryDataItem> dataItems = (List<RegistryDataItem>)data.GetData("Jalsavik.Shape.LocalRegistryBrowser")!;
      RegistryKeyEntity? curKey = (RegistryKeyEntity)destination;

      curKey = _section.ProcessListToAdd(dataItems, curKey);
      if (curKey != null)
        _section.CommandController.AsyncScheduler.Add
          (new EntitySectionBase.EntitySelectAndEditHandler(_section.SelectEntityInTreeView), new object[] { curKey, false });
    }

    protected override bool _HasExternalDataInClipboard(IDataObject? data)
    {
      return false;
    }


    private  bool _VerifyEntityToCopyMove(EntityBase sourceEntity, RegistryKeyEntity? possibleDestination, bool copy)
    {
      // verify that target is not a child of current entity
      if (!copy && sourceEntity is RegistryKeyEntity && ((RegistryKeyEntity)sourceEntity).SubKeyExistsInAnySubKey(possibleDestination!))
        return false;

      // Copies always pass. Only a move of a key into its own subtree is rejected above.
      return true;
    }
  }
}
