using System.Windows.Forms;

namespace SysFramework.Tools.SysPictureBox
{
    /// <summary>
    /// The Sys Frameworks picture box.
    /// </summary>
    public class SysPictureBox : PictureBox
    {
    }
}
