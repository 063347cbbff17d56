using Jalsavik;

// The English texts of this assembly: Advanced/Languages/<culture>.xml, embedded under this root.
[assembly: LocalizationLanguagesFolder("Jalsavik.Advanced.Languages")]
