using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Misc
{
    public static class ControlHelper
    {
        /// <summary>
        /// Screen position of the control's window (its outer top-left corner, borders and title
        /// bar included).
        /// </summary>
        public static Point GetControlScreenLocation(Control ctrl)
        {
            // A top-level control's Location is already in screen coordinates.
            if (ctrl.Parent == null)
                return ctrl.Location;

            return ctrl.Parent.PointToScreen(ctrl.Location);
        }

        /// <summary>
        /// Offset of the client area inside the control's window, i.e. the width of the left
        /// border and the height of top border plus title bar.
        /// </summary>
        public static Size GetControlClientLocationOffset(Control ctrl)
        {
            return (Size)ctrl.PointToScreen(Point.Empty) - (Size)GetControlScreenLocation(ctrl);
        }

        /// <summary>
        /// True when the form is the application's active form.
        /// </summary>
        public static bool IsActiveForm(Form form)
        {
            return form != null && Form.ActiveForm == form;
        }
    }
}
