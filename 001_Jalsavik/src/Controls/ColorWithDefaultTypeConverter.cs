/*
 * Converts the strings typed into a property grid to ColorWithDefault and formats them back to
 * text. Input may be empty or "default" in any case, a known colour name or hex ARGB value, or
 * three decimal components joined by the current culture's list separator. A parse failure of any
 * kind gives a default instance instead of an exception. ConvertTo uses ColorWithDefault.ToString,
 * whose "R, G, B" form splits back into the three-part case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Type converter for ColorWithDefault.
    /// </summary>
    public class ColorWithDefaultTypeConverter : TypeConverter
    {
        /// <exclude/>
        public override bool CanConvertFrom(
			ITypeDescriptorContext context,
			Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom (context, sourceType);
        }

        /// <exclude/>
        public override object ConvertFrom(
			ITypeDescriptorContext context,
			CultureInfo culture, object value)
        {
			if (value == null)
			{
				return new ColorWithDefault();
			}

            if (value is string)
            {
                string s = ((string)value);

				// Comparison is case-insensitive, so "Default" also yields the default instance.
				if (s == "" ||
				    s.ToLower() == "default")
                {
					return new ColorWithDefault();
                }

				// With "," as separator, "255, 128, 0" splits into "255", " 128" and " 0", and
				// int.Parse accepts the spaces.
				string[] values = s.Split(new string[] 
                {
					CultureInfo.CurrentCulture.TextInfo.ListSeparator 
                }, StringSplitOptions.None);

                try
                {
                    if (values.Length == 1)
                    {
						// A new known color which isn't available
						// in the .NET version used at compile time
                        // (because .NET is updated with a new version)
						// can't be parsed because when constructing the
						// Color from the string Color.FromName returns an
						// invalid value and no exception is thrown.
						Color c = Color.FromName(s);

						// An unknown name gives ARGB 0, so the text is read as hex, e.g. "ff8000"
						// becomes 0x00FF8000.
						if (c.ToArgb() == 0)
                        {
                            // Parse as hexadecimal, then
                            int argb = int.Parse(s,
                                NumberStyles.HexNumber);
                            c = Color.FromArgb(argb);
                        }

						// Alpha is forced to 255, so 0x00FF8000 becomes opaque orange and the
						// result is no longer a known colour.
						return new ColorWithDefault(
							Color.FromArgb(
								byte.MaxValue,
								c));
                    }
                    else if (values.Length == 3)
                    {
                        // Components outside 0–255 make FromArgb throw, and the catch turns this
                        // into the default.
                        int r = int.Parse(values[0]);
                        int g = int.Parse(values[1]);
                        int b = int.Parse(values[2]);

						return new ColorWithDefault(
							Color.FromArgb(
								r,
								g,
								b));
                    }
                }
                catch
                {
                }

				// Reached when parsing throws or the split yields a count other than one or three.
				return new ColorWithDefault();
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <exclude/>
        public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo (context, destinationType);
        }

        /// <exclude/>
        public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value, Type destinationType)
        {
            if (value is ColorWithDefault &&
				destinationType == typeof(string))
            {
                return value.ToString();
            }

			return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
