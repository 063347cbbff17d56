using Jalsavik;

[assembly: LocalizationLanguagesFolder("Jalsavik.Update.Languages")]
