/*
 * Models the installer's folder tree under a root folder bound to the implicit TARGETDIR property,
 * together with the file and folder ID managers. The constructor only creates the two managers, so
 * Load must be called afterwards to build the root folder from the context. On an empty context,
 * Load also seeds an APPDIR project property with its folder, plus five folders tied to implicit
 * properties. EstimateEntityCount walks the tree recursively counting files, and Save writes only
 * the root folder.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
    class FileSystemEntity : EntityBase, ISerializationContextAble
    {

        #region FileSystemEntity members
        private FolderPropertyEntity _rootFolder;
        public FolderPropertyEntity RootFolder { get { return _rootFolder; } }
        private ProjectFileIDManager _fileIdMgr;
        public ProjectFileIDManager FileIdManager
        {
            get { return _fileIdMgr; }
        }
        private ProjectFolderIDManager _folderIDManager;
        public ProjectFolderIDManager FolderIDManager
        {
            get { return _folderIDManager; }
        }
        #endregion

        /// <summary>
        /// RootFolder stays null until Load runs, and EstimateEntityCount dereferences it, so Load
        /// has to come first.
        /// </summary>
        public FileSystemEntity(ProjectData pd)
            : base(SerializationContext.Empty, pd)
        {
            _folderIDManager = new ProjectFolderIDManager(this);
            _fileIdMgr = new ProjectFileIDManager(this);
        }

        #region FileSystemEntity Methods
        public void Load(SerializationContext sc)
        {
            _rootFolder = new FolderPropertyEntity(sc.GetSubContext<FolderPropertyEntity>("_rootFolder"), this, ProjectData.ParentProjectManager.PropertyManager.GetImplicitProperty("TARGETDIR" ));
            _rootFolder.Linked = true;
            // Defaults are added only when the context is empty; a non-empty context keeps
            // whatever folders the root folder's constructor read from it.
            if (sc.IsEmpty)
            { //set some sane/required defaults
                //First create default APPDIR subfolder...
                PropertyEntity propEntity = new PropertyEntity(SerializationContext.Empty, ProjectData.Properties, "APPDIR");
                // The APPDIR property joins the project's properties before the folder that refers
                // to it is built.
                this.ProjectData.Properties.AddSubEntityAsBase(propEntity);
                propEntity.Linked = true;
                FolderPropertyEntity appDirFolder = new FolderPropertyEntity(SerializationContext.Empty,_rootFolder,propEntity);
                appDirFolder.UpdateWixComponentId();
                _rootFolder.SubFolders.Add( appDirFolder );
                appDirFolder.Linked = true;
                _AddImplicitPropertyFolder("ProgramFilesFolder");
                _AddImplicitPropertyFolder("WindowsFolder");
                _AddImplicitPropertyFolder("DesktopFolder");
                _AddImplicitPropertyFolder("StartMenuFolder");
                _AddImplicitPropertyFolder("AppDataFolder");
            }
        }
        /// <summary>
        /// Adds a root subfolder bound to the named implicit property, gives it a component ID, and
        /// marks it linked, in the same way as APPDIR.
        /// </summary>
        private void _AddImplicitPropertyFolder(string MSIPropertyName)
        {
            FolderPropertyEntity entity = new FolderPropertyEntity(SerializationContext.Empty,_rootFolder,ProjectData.ParentProjectManager.PropertyManager.GetImplicitProperty(MSIPropertyName));
            entity.UpdateWixComponentId();
            _rootFolder.SubFolders.Add(entity);
            entity.Linked = true;
        }
        /// <summary>
        /// Counts files only, not folders. For example, a root with one subfolder holding 2 files
        /// and a nested folder holding 3 gives 5. Files placed directly in the root are not
        /// counted, because the loop starts at its subfolders.
        /// </summary>
        public int EstimateEntityCount()
        {
            int count = 0;
            foreach (FolderEntityBase subFolder in _rootFolder.SubFolders)
            {  count += _EstimateEntityCount(subFolder);}
            return count;
        }
        private int _EstimateEntityCount(FolderEntityBase folder)
        {
            int count = folder.Files.Count;
            foreach (FolderEntityBase subFolder in folder.SubFolders)
                                       { count += _EstimateEntityCount(subFolder); }
            return count;
        }
        #endregion

        #region EntityBase Members
        public override void Save(SerializationContext sc)
        {
            sc.Add("_rootFolder", _rootFolder );
        }
        #endregion

        #region IElement Members
        public override string ElementName
        {
            get
            {
                return "FileSystem";
            }
        }
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(_rootFolder);
        }
        #endregion
    }
}
