using Jalsavik;

// The English texts of Shape: Languages/<culture>.xml, embedded under this root.
[assembly: LocalizationLanguagesFolder("Jalsavik.Shape.Languages")]
