/*
 * Wraps a culture name and shows it with a " (default)" suffix when it equals the current
 * project's default language, which is read through the global program manager on each ToString
 * call.
 */
namespace Jalsavik.Shape.Project
{
    class Language
    {
        public string Culture;
        public Language(string culture)
        {
            Culture = culture;
        }

        public override string ToString()
        {
            if (Culture == ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.CurrentProject.CurrentVersion.Language.DefaultLanguage.Value)
            {
                return Culture + " (default)";
            }
            else
            {
                return Culture;
            }
        }
    }
}
