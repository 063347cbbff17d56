using System;

namespace Jalsavik.Shape
{
    /// <summary>The edition a licence code unlocks.</summary>
    public enum ShapeEdition
    {
        Unlicensed
    }

    /// <summary>
    /// The licence of this installation. A code is checked against the product's public licence
    /// key (Jalsavik.License.LicenseValidator); that key is not part of these sources, so no code
    /// can be validated and every code is refused: the program runs as the Unlicensed edition.
    /// </summary>
    internal class ShapeLicense
    {
        private ShapeEdition _licensedEdition = ShapeEdition.Unlicensed;

        public ShapeEdition LicensedEdition
        {
            get { return _licensedEdition; }
        }

        /// <summary>Sets the code from the options; an empty code means no licence.</summary>
        public void SetLicenseKey(string key)
        {
            _licensedEdition = ShapeEdition.Unlicensed;
            if (string.IsNullOrEmpty(key)) return;
            Log.Warning("License: the code cannot be validated (no public licence key); running as {0}.", _licensedEdition);
        }
    }
}
