/*
 * Moves a control's form while the control is dragged with the left button: MouseDown stores the
 * grab point in control coordinates, and each MouseMove shifts the form by the pointer's offset
 * from it. Enabled only gates the moving.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SysFramework.Tools
{
    /// <summary>
    /// While enabled, dragging the control with the left mouse button moves the form that holds
    /// it.
    /// </summary>
    internal class FormMover
    {
        private Point m_objGrabPoint;

        internal bool Enabled { get; set; }

        internal FormMover(Control p_objControl)
        {
            p_objControl.MouseDown += delegate (object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                    m_objGrabPoint = e.Location;
            };
            p_objControl.MouseMove += delegate (object sender, MouseEventArgs e)
            {
                Form objForm = p_objControl.FindForm();
                // The control moves with the form, so the offset resets after each move. Example:
                // grab (10,5) and pointer at (14,8) shift the form by (4,3).
                if (Enabled && e.Button == MouseButtons.Left && objForm != null)
                    objForm.Location = new Point(objForm.Left + e.X - m_objGrabPoint.X, objForm.Top + e.Y - m_objGrabPoint.Y);
            };
        }
    }
}
