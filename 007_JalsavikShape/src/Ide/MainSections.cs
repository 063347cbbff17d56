/*
 * Builds the fixed, ordered list of main-window navigation entries, each pairing a title key, an
 * icon, the section's type and a factory that makes the section from a project's data and a
 * context. Register does nothing when the list already holds entries, so calling it again never
 * duplicates them. Each factory picks the part of ProjectData that its section edits, so a section
 * only receives its own slice of the project.
 */
using System.Collections.Generic;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The top-level sections of the main window's navigation, in order: title, header image and how each
    /// is made for a project version (the main window hands in a context holding SECTIONTYPE).
    /// </summary>
    internal static class MainSections
    {
        /// <summary>Fills the list (once) with the sections this build holds.</summary>
        public static void Register(List<SectionEntry> sections)
        {
            // The guard treats any non-empty list as already registered, even one filled somewhere
            // else; entries are only appended, never merged or checked for duplicates.
            if (sections.Count > 0)
                return;
            // The order of these calls is the order of the list, so this entry ends up at index 0.
            // ProductARPSection and PropertiesSection both receive pd.Properties, so two sections
            // edit the same entity.
            _Add<ProductARPSection>(sections, "MainSections.ProductARP", ShapeResources.Software32, (pd, c) => new ProductARPSection(pd.Properties, c));
            _Add<VersionsSection>(sections, "MainSections.Versions", ShapeResources.Versions32, (pd, c) => new VersionsSection(pd.VersionInfo, c));
            _Add<PrerequisitesSection>(sections, "MainSections.Prerequisites", ShapeResources.Prerequisites32, (pd, c) => new PrerequisitesSection(pd.Prerequisites, c));
            _Add<UIDialogsSection>(sections, "MainSections.Dialogs", ShapeResources.MsiExec32, (pd, c) => new UIDialogsSection(pd.UI, c));
            _Add<LanguageSection>(sections, "MainSections.Languages", ShapeResources.Language32, (pd, c) => new LanguageSection(pd.Language, c));
            _Add<CustomActionsSection>(sections, "MainSections.CustomActions", ShapeResources.CustomActions32, (pd, c) => new CustomActionsSection(pd.CustomActions, c));
            _Add<SequencesSection>(sections, "MainSections.Sequences", ShapeResources.Sequence32, (pd, c) => new SequencesSection(pd.Sequences, c));
            _Add<EnvironmentsSection>(sections, "MainSections.Environments", ShapeResources.Environment32, (pd, c) => new EnvironmentsSection(pd.Environments, c));
            _Add<FeaturesSection>(sections, "MainSections.Features", ShapeResources.Features32, (pd, c) => new FeaturesSection(pd.Features, c));
            _Add<FilesSection>(sections, "MainSections.Files", ShapeResources.FolderAdd32, (pd, c) => new FilesSection(pd.FileSystem, c));
            _Add<ServicesSection>(sections, "MainSections.Services", ShapeResources.ServiceAdd24, (pd, c) => new ServicesSection(pd.Services, c));
            _Add<UsersSection>(sections, "MainSections.Users", ShapeResources.Software32, (pd, c) => new UsersSection(pd.Users, c));
            _Add<PropertiesSection>(sections, "MainSections.Properties", ShapeResources.Logging32, (pd, c) => new PropertiesSection(pd.Properties, c));
            _Add<BuildSettingsSection>(sections, "MainSections.Build", ShapeResources.ProductInfo32, (pd, c) => new BuildSettingsSection(pd.BuildSettings, c));
            // RegistrySection gets the root registry key rather than the registry entity itself,
            // and its icon comes from Properties.Resources instead of ShapeResources.
            _Add<RegistrySection>(sections, "MainSections.Registry", Properties.Resources.Folder32, (pd, c) => new RegistrySection(pd.Registry.RootRegistry, c));
            _Add<ResourcesSection>(sections, "MainSections.Resources", ShapeResources.NoResource72, (pd, c) => new ResourcesSection(pd.Resources, c));
            _Add<FileTypesSection>(sections, "MainSections.FileTypes", ShapeResources.FileTypes32, (pd, c) => new FileTypesSection(pd.FileExtensions, c));
        }

        /// <summary>
        /// T is used only through typeof(T), which gives the entry a section type that is known
        /// without creating a section. The constraint keeps T a SectionBase, but nothing ties T to
        /// the type the factory actually returns.
        /// </summary>
        private static void _Add<T>(List<SectionEntry> sections, string titleKey, System.Drawing.Image image, System.Func<ProjectData, Context, SectionBase> create) where T : SectionBase
        {
            // Each call appends one entry. No section is created here, only the Create delegate
            // that makes one later.
            sections.Add(new SectionEntry { Title = new LocString(titleKey), Image = image, SectionType = typeof(T), Create = create });
        }
    }
}
