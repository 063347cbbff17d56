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
            if (sections.Count > 0)
                return;
            _Add<ProductARPSection>(sections, "MainSections.ProductARP", ShapeResources.Software32, (pd, c) => new ProductARPSection(pd.Properties, c));
            _Add<VersionsSection>(sections, "MainSections.Versions", ShapeResources.Versions32, (pd, c) => new VersionsSection(pd.VersionInfo, c));
            _Add<LanguageSection>(sections, "MainSections.Languages", ShapeResources.Language32, (pd, c) => new LanguageSection(pd.Language, c));
            _Add<EnvironmentsSection>(sections, "MainSections.Environments", ShapeResources.Environment32, (pd, c) => new EnvironmentsSection(pd.Environments, c));
        }

        private static void _Add<T>(List<SectionEntry> sections, string titleKey, System.Drawing.Image image, System.Func<ProjectData, Context, SectionBase> create) where T : SectionBase
        {
            sections.Add(new SectionEntry { Title = new LocString(titleKey), Image = image, SectionType = typeof(T), Create = create });
        }
    }
}
