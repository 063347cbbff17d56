using System.Drawing;
using Jalsavik.Update.Properties;

namespace Jalsavik.Update
{
    /// <summary>
    /// Images for the Jalsavik.Update.dll assembly
    /// </summary>
    public static class UpdateImages
    {
        /// <summary>
        /// Update icon for menus etc
        /// </summary>
        public static Image Update
        {
            // Returns whatever the generated resource accessor returns; each read goes through the
            // shared ResourceManager lookup.
            get { return Resources.Update16; }
        }

        /// <summary>
        /// Update Icon with blue highlight for menus etc
        /// </summary>
        public static Image UpdateHighlight
        {
            // Same lookup path as Update, keyed on the highlighted bitmap resource.
            get { return Resources.UpdateHighlight16; }
        }
    }
}
