using System.Drawing;
using System.Windows.Forms;

namespace SysFramework.Tools.SysAlertMessage
{
    /// <summary>
    /// The dialog the alert's link opens when the link carries no value. Its image is a blank
    /// placeholder.
    /// </summary>
    internal class LinkImage : Form
    {
        public LinkImage()
        {
            PictureBox objPicture = new PictureBox();
            objPicture.Dock = DockStyle.Fill;
            objPicture.Image = new Bitmap(400, 300);
            this.ClientSize = objPicture.Image.Size;
            this.Controls.Add(objPicture);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
