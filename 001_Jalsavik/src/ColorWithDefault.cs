using System;
using System.Drawing;
using System.Globalization;
using Jalsavik.Controls;

namespace Jalsavik
{
    /// <summary>
    /// Stores a Color or a value that indicates the default color 
    /// (Color.Empty, color of away mode, ...).
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(ColorWithDefaultTypeConverter))]
    [global::System.ComponentModel.Editor(
        typeof(ColorWithDefaultSelectorUITypeEditor),
        typeof(System.Drawing.Design.UITypeEditor))]
    public class ColorWithDefault : ISerializationContextCustomDirect
    {
        private bool _isDefault;
        private Color _color;

        /// <summary>
        /// Gets/Sets if this instance stores the default value.
        /// </summary>
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        /// <summary>
        /// Gets/Sets the color that is stored if <see cref="IsDefault"/> is false.
        /// </summary>
		public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Initializes a new instance using a default value and setting IsDefault to true.
        /// </summary>
        public ColorWithDefault()
        {
            _isDefault = true;
            _color = Color.Empty;
        }

        /// <summary>
        /// Initializes a new instance using the given value.
        /// </summary>
        /// <param name="color">The color.</param>
        public ColorWithDefault(Color color)
        {
            // An empty Color counts as the default, so new ColorWithDefault(Color.Empty) equals
            // Default and the implicit conversion from Color.Empty gives a default instance.
            _isDefault = color.IsEmpty;
            _color = color;
        }

        /// <summary>
        /// Iitializes a new instance by copying the given instance.
        /// </summary>
        /// <param name="source">The instance to copy.</param>
        public ColorWithDefault(ColorWithDefault source)
        {
            _isDefault = source._isDefault;
			_color = source._color;
        }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        public static ColorWithDefault Default
        {
            get { return new ColorWithDefault(); }
        }

        public static implicit operator ColorWithDefault(Color color)
        {
			return new ColorWithDefault(color);
        }

		public static implicit operator Color(ColorWithDefault colorWithDefault)
        {
            // A default instance converts to Color.Empty whatever Color it holds, so converting to
            // Color and back keeps the default state.
            if (colorWithDefault.IsDefault)
            {
				return Color.Empty;
            }

		    return colorWithDefault.Color;
        }

        /// <exclude/>
        public override string ToString()
        {
			if (IsDefault)
            {
				return new LocString("ColorSelector.DefaultColor");
			}

            if (_color.IsKnownColor)
            {
				return _color.Name;
            }

            // Shows an unknown colour as its R, G and B values joined by the current culture's
            // list separator, for example "255, 128, 0" where the separator is ",". Alpha is not
            // shown. ColorWithDefaultTypeConverter splits on the same separator, so both sides
            // must change together.
            return string.Format(
				"{0}{3} {1}{3} {2}",
				_color.R, _color.G, _color.B,
				CultureInfo.CurrentCulture.TextInfo.ListSeparator);
        }

        /// <exclude/>
        public override bool Equals(object obj)
        {
            if (obj != null &&
				obj is ColorWithDefault)
            {
				ColorWithDefault cwd = (ColorWithDefault)obj;

				// Two default instances are equal whatever Color they hold. Non-default instances
				// compare by ARGB, so a named colour equals an unnamed colour with the same value.
				if (_isDefault &&
				    cwd._isDefault)
                {
                    return true;
                }

				if (!_isDefault &&
				    !cwd._isDefault &&
				    (_color.ToArgb() == cwd._color.ToArgb()))
				{
					return true;
                }

                return false;
            }

            return base.Equals(obj);
        }

		/// <exclude/>
        public override int GetHashCode()
        {
            return _color.GetHashCode();
        }

        #region Custom serialization with SerializationContext
		/// <summary>
		/// Constructs a new instance from a string in the format needed for serialization.
		/// </summary>
		/// <seealso cref="ISerializationContextCustomDirect.SerializationContextGetString"/>
		/// <param name="scString">The serialized value.</param>
		private ColorWithDefault(string scString)
		{
			// Accepts three serialized forms: "-default-", "argb" followed by eight hex digits, or
			// a known colour name.
			if (scString == "-default-")
			{
				_isDefault = true;
				_color = Color.Empty;
			}
			else if (scString.StartsWith("argb"))
			{
				_isDefault = false;
				// For example, "argbff102030" gives alpha 0xff, R 0x10, G 0x20 and B 0x30. Hex
				// values above int.MaxValue parse as negative ints, which FromArgb accepts.
				_color = Color.FromArgb(
					int.Parse(
						scString.Substring(4),
						NumberStyles.HexNumber,
						CultureInfo.InvariantCulture));

			}
			else
			{
				_isDefault = false;
				_color = Color.FromName(scString);

				// Color.FromName does not throw on an unrecognised name and returns ARGB 0
				// instead, so a zero value is treated as unparsable.
				if (_color.ToArgb() == 0)
				{
					throw new SerializationContext.CustomConverterException(
						"invalid color string");
				}
			}
		}

		/// <exclude/>
		string ISerializationContextCustomDirect.SerializationContextGetString()
        {
            // An empty colour is written as the default even when IsDefault is false, so reading
            // it back sets IsDefault.
            if (_isDefault ||
				_color.IsEmpty)
            {
				return "-default-";
			}

            if (_color.IsKnownColor)
            {
                return _color.Name;
            }

            // "x08" writes eight zero-padded lowercase hex digits, which the string constructor
            // parses back.
            return "argb" +
				_color.ToArgb().ToString("x08", CultureInfo.InvariantCulture);
        }
		#endregion
    }
}
