/*
 * Stand-in for LayeredSkin.DirectUI.DuiMouseEventArgs: the mouse event of a DUI control, with the
 * position in that control's own coordinates.
 */
using System.Windows.Forms;

namespace LayeredSkin.DirectUI
{
    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }
    }
}
