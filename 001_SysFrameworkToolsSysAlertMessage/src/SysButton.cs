using System.Windows.Forms;

namespace SysFramework.Tools.SysButton
{
    /// <summary>
    /// The Sys Frameworks button.
    /// </summary>
    public class SysButton : Button
    {
    }
}
