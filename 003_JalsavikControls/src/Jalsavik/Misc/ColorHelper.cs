using System;
using System.Drawing;

namespace Jalsavik.Misc
{
    public static class ColorHelper
    {
        /// <summary>
        /// The color halfway between a and b, channel by channel (alpha included).
        /// </summary>
        public static Color MixColors(Color a, Color b)
        {
            return Color.FromArgb((a.A + b.A) / 2, (a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2);
        }

        /// <summary>
        /// Adds delta to the red, green and blue channels, each kept within 0..255; a negative
        /// delta darkens. Alpha stays.
        /// </summary>
        public static Color AdjustColor(Color c, int delta)
        {
            return Color.FromArgb(c.A, _Clamp(c.R + delta), _Clamp(c.G + delta), _Clamp(c.B + delta));
        }

        private static int _Clamp(int value)
        {
            return Math.Max(0, Math.Min(255, value));
        }
    }
}
