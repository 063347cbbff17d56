namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Describes a localized box.
	/// </summary>
	internal interface ILocBoxed
	{
		/// <summary>
		/// Gets the status.
		/// </summary>
		ILocBoxedStatus Status
		{
			// ILocBoxedStatus has no member set to zero; Localized is first, so an unset status
			// reads as Localized.
			get;
		}

		/// <summary>
		/// Gets the current language.
		/// </summary>
		string CurrentLanguage
		{
			// Passing null as the language to the get and set overloads means this language.
			// ChangeDefaultLanguage takes both the old and the new default.
			get;
		}

		/// <summary>
		/// Gets the value as object.
		/// </summary>
		/// <returns></returns>
		object GetValueAsObject();

		/// <summary>
		/// Gets the value as object.
		/// </summary>
		/// <param name="language">language to get (null = current language).</param>
		/// <returns></returns>
		object GetValueAsObject(string language);

		/// <summary>
		/// Sets the value as object.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		object SetValueAsObject(object value);

		/// <summary>
		/// Sets the value as object.
		/// </summary>
		/// <param name="language">language to set (null = current language)</param>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		object SetValueAsObject(string language, object value);

		/// <summary>
		/// Changes default language (after converting values to different language).
		/// </summary>
		/// <param name="oldDefaultLng">The old default LNG.</param>
		/// <param name="newDefaultLng">The new default LNG.</param>
		void ChangeDefaultLanguage(string oldDefaultLng, string newDefaultLng);
	}

	/// <summary>
	/// Describes ILocBoxed status.
	/// </summary>
	public enum ILocBoxedStatus
	{
		Localized,
		NotLocalizedInCurrentLanguage,
		NotLocalizedAtAll,
	}
}
