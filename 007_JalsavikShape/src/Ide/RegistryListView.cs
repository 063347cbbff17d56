/*
 * Lists the values of the key chosen in the registry tree. It fills name, type, data,
 * self-registration file and component id columns, and chooses an icon by value type. An in-place
 * rename is checked against sibling values, then run as a command through the project's command
 * controller. Setting the current key to the project's registry root disables the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.WindowsAPI;
using Jalsavik.Project;

namespace Jalsavik.Shape.Ide
{
  internal class RegistryListView : ExplorerListView
  {
    /// <summary>
    /// Column keys used both for the headers built in Init and as keys of the text dictionary.
    /// Apart from the name, a column is filled only when the dictionary holds its key.
    /// </summary>
    internal class RegistryInfoColumn
    {
      public const string SUB_NAME = "name";
      public const string SUB_TYPE = "type";
      public const string SUB_DATA = "data";
      public const string SUB_COMPONENTID = "componentid";
      public const string SUB_SELFREG = "selfreg";
    }


    private bool _allowEdit;


    public RegistryListView()
      : base()
    {
    }



    public void Init(RegistryKeyEntity startKey, EntitySectionBase? section, bool allowEdit, ContextMenuStrip? contextMenu, ComponentEntity? featureFilter, RegistryDragDrop? ddMgr)
    {
      _allowEdit = allowEdit;
      // Default header widths. The list order (name, type, data, selfreg, component id) differs
      // from the constant order above.
      List<ListViewColumnManager.InfoColumnHeader> columns = new List<ListViewColumnManager.InfoColumnHeader>();
      columns.Add(new ListViewColumnManager.InfoColumnHeader(RegistryInfoColumn.SUB_NAME, 200));
      columns.Add(new ListViewColumnManager.InfoColumnHeader(RegistryInfoColumn.SUB_TYPE, 110));
      columns.Add(new ListViewColumnManager.InfoColumnHeader(RegistryInfoColumn.SUB_DATA, 200));
      columns.Add(new ListViewColumnManager.InfoColumnHeader(RegistryInfoColumn.SUB_SELFREG, 50));
      columns.Add(new ListViewColumnManager.InfoColumnHeader(RegistryInfoColumn.SUB_COMPONENTID, 90));
      Init(startKey, new ListViewColumnManager(this, PM.Get.Options.RegistryExplorerColumns, columns, RegistryInfoColumn.SUB_NAME, "RegistrySection.Columns"),
           contextMenu, section, _allowEdit, false, true, featureFilter, ddMgr);
    }



    /// <summary>
    /// These literals match RegistryIcons.VALUEBINARY and VALUETEXT.
    /// </summary>
    protected override void _GetStandardIcons(ImageList icons)
    {
      icons.Images.Add("ValueDword", ShapeResources.RegDword16!);
      icons.Images.Add("ValueString", ShapeResources.RegText16!);
    }


    /// <summary>
    /// Int and Binary share the dword icon, and the three string kinds share the text icon. Any
    /// other type throws, so a new RegValueType needs a case here and in the type column below.
    /// </summary>
    protected override int _UpdateElement_GetImageIndex(EntityBase entity)
    {
      switch (((RegistryValueEntity)entity).ValueType.Value)
      {
        case RegistryValueEntity.RegValueType.Int:
        case RegistryValueEntity.RegValueType.Binary:
          return Icons.Images.IndexOfKey("ValueDword");
          
        case RegistryValueEntity.RegValueType.String:
        case RegistryValueEntity.RegValueType.MultiString:
        case RegistryValueEntity.RegValueType.ExString:
          return Icons.Images.IndexOfKey("ValueString");

        default:
          throw new ProgrammingException("unknown entity type");
      }
    }


    protected override void _UpdateElement_GetColumnText(Dictionary<string, string> columns, EntityBase entity)
    {
      if (entity is RegistryValueEntity)
      {
        columns[RegistryInfoColumn.SUB_NAME] = ((RegistryValueEntity)entity).ValueName.Value;
        // The unnamed default value shows as "(Default)".
        if (((RegistryValueEntity)entity).ValueName.Value == "")
          columns[RegistryInfoColumn.SUB_NAME] = "(Default)";
      }
      else if (entity is RegistryKeyEntity)
      {
        columns[RegistryInfoColumn.SUB_NAME] = ((RegistryKeyEntity)entity).KeyName.Value;
      }
      if (columns.ContainsKey(RegistryInfoColumn.SUB_TYPE))
      {
        // Maps each kind to its Windows registry type name, e.g. ExString to REG_EXPAND_SZ.
        switch (((RegistryValueEntity)entity).ValueType.Value)
        {
          case RegistryValueEntity.RegValueType.Int:
            columns[RegistryInfoColumn.SUB_TYPE] = "REG_DWORD";
            break;
          case RegistryValueEntity.RegValueType.Binary:
            columns[RegistryInfoColumn.SUB_TYPE] = "REG_BINARY";
            break;
          case RegistryValueEntity.RegValueType.String:
            columns[RegistryInfoColumn.SUB_TYPE] = "REG_SZ";
            break;
          case RegistryValueEntity.RegValueType.MultiString:
            columns[RegistryInfoColumn.SUB_TYPE] = "REG_MULTI_SZ";
            break;
          case RegistryValueEntity.RegValueType.ExString:
            columns[RegistryInfoColumn.SUB_TYPE] = "REG_EXPAND_SZ";
            break;
          default:
            throw new ProgrammingException("unknown entity type");
        }
      }

      if ( columns.ContainsKey(RegistryInfoColumn.SUB_DATA) )
      {
        String val = ((RegistryValueEntity)entity).Value.Value;
        // Empty data shows as "(Value not set)", a missing component id as "<null>", and a value
        // without a self-registration file as an empty cell.
        if ( val == "" )
          val = "(Value not set)";
        columns[RegistryInfoColumn.SUB_DATA] = val;
      }

      if (columns.ContainsKey(RegistryInfoColumn.SUB_COMPONENTID))
        columns[RegistryInfoColumn.SUB_COMPONENTID] = ((ComponentEntity)entity).WixComponentId ?? "<null>";

      if (columns.ContainsKey(RegistryInfoColumn.SUB_SELFREG))
        columns[RegistryInfoColumn.SUB_SELFREG] = ((RegistryValueEntity)entity).SelfRegRefFile.Value != null ? ((RegistryValueEntity)entity).SelfRegRefFile.Value!.Filename.Value : "";
    }


    /// <summary>
    /// The default value, whose name is empty, cannot be renamed.
    /// </summary>
    protected override bool _CheckAllowEdit(EntityBase entity)
    {
      return ((RegistryValueEntity)entity).ValueName.Value != "";
    }


    protected override bool _IsValidLabelEdit(EntityBase entity, String label)
    {
      RegistryKeyEntity key = (RegistryKeyEntity)entity.ParentEntity!;
      // A new name must be non-empty and not used by another value of the same key; finding the
      // edited value itself is allowed. Example: renaming A to B fails if the key already holds B.
      return ( key.GetValue(label) == null || key.GetValue(label) == entity ) && label.Length > 0;
    }


    protected override void _UpdateEntity(EntityBase entity, String label)
    {
      if (entity is not RegistryValueEntity)
        throw new ProgrammingException("unknown entity type edited");

      // An unchanged name queues no command.
      if (label == ((RegistryValueEntity)entity).ValueName.Value)
        return;
      // The controller comes from the entity's project manager. The rename command gets no section
      // context, and the new name goes into the localized label.
      CommandController cmdCtrl = entity.ProjectData.ParentProjectManager.CommandController;

      cmdCtrl.AddCommandToList(new ChangeBoxedValueCommand<String?>(((RegistryValueEntity)entity).ValueName, label, "sub:changename", null));
      cmdCtrl.ExecuteCommandList(new LocString("Commands.Registry.Modify.ValueName", label));
    }


    public override IExplorerTreeElement? CurrentTreeElement
    {
      get { return base.CurrentTreeElement; }
      set
      {
        base.CurrentTreeElement = value;
        // The value is cast to a key to reach the project's root. The list is disabled only while
        // the root is current.
        base.Enabled = value != ((RegistryKeyEntity)value!).ProjectData.Registry.RootRegistry;
      }
    }


  }
}
