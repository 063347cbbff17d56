using System;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
	/// <summary>
	/// Provides icons of all representative countries icons for a culture info
	/// </summary>
	public static class FlagManager
	{
		/// <summary>
		/// the prefix for manifest reading
		/// </summary>
		private const string _FLAGS_PATH_ =
			"Jalsavik.Advanced.Resources.LanguageComboBox.Flags.";

		/// <summary>
		/// holds the flags
		/// </summary>
		private static ImageList _flags;

		/// <summary>
		/// Constructs a new indirectly by initializing the flag collection
		/// </summary>
		static FlagManager()
		{
			// The static constructor runs once per application domain. Every LanguageComboBox
			// shares this list, so disposing it affects them all.
			_flags = new ImageList();
			_flags.ColorDepth = ColorDepth.Depth32Bit;
			// Flags are shown at 16 by 16 pixels with 32-bit colour, whatever their stored size.
			_flags.ImageSize = new Size(16, 16);

			_LoadFlags();
		}

		/// <summary>
		/// Loads the flag corresponding for the specified culture info
		/// </summary>
		/// <param name="ci">the culture info</param>
		/// <returns></returns>
		/// <exception cref="ArgumentException">ci must not be neutral or invariant</exception>
		public static Image GetFlagForCultureInfo(CultureInfo ci)
		{
			if (ci.IsNeutralCulture || ci.LCID == 127)
			{
				throw new ArgumentException("CultureInfo must not be neutral or invariant culture");
			}

			// Flags should be named by their official internationally
			// convetional icon that reflects the Two letter language code.
			// Wich is: ISO-3166 two letter country code in lower case.
			RegionInfo region = new RegionInfo(ci.Name);

			if (_flags.Images.ContainsKey(region.TwoLetterISORegionName))
			{
				return _flags.Images[region.TwoLetterISORegionName];
			}

			// Falls back to an image keyed "Neutral". If no such resource exists, the key lookup
			// returns null.
			return _flags.Images["Neutral"];
		}

        /// <summary>
        /// Gets the image list holding all flags.
        /// </summary>
        public static ImageList GetFlagImageList()
		{
			return _flags;
		}
		
		/// <summary>
		/// Loads the flags from the assembly
		/// </summary>
		private static void _LoadFlags()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string[] resources = assembly.GetManifestResourceNames();
			Stream stream = null;
			Image temp;
			
			// Load all flags into the flag image collection
			foreach (string resource in resources)
			{
				// The image key is the resource name without the prefix and extension. For
				// example, the prefix followed by "us.png" becomes "us".
				if (resource.StartsWith(_FLAGS_PATH_))
				{
					stream = assembly.GetManifestResourceStream(resource);
					
					if (stream != null)
					{
						// A resource under the prefix that is not an image makes FromStream throw,
						// which fails the type initializer.
						temp = Image.FromStream(stream);
						
						if (temp != null)
						{
							_flags.Images.Add(
								Path.GetFileNameWithoutExtension(
									// Remove path prefix
									resource.Replace(_FLAGS_PATH_, "")),
								temp);
						}
						
						stream.Close();
					}
				}
			}
		}	
	}
}
