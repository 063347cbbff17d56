/*
 * Adds the drop-shadow class style to a form's CreateParams on Windows XP or later, then returns
 * them.
 */
using System.Windows.Forms;

namespace Jalsavik.Controls {
    public static class FormShadow {

        public static CreateParams Enable(CreateParams createParams) {
            if(Misc.OSVersion.IsEqualOrLater(Misc.OSVersions.WinXP))
                createParams.ClassStyle |= NativeConstants.CS_DROPSHADOW;

            return createParams;
        }

    }
}
