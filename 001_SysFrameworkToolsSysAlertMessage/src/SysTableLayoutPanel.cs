using System.Windows.Forms;

namespace SysFramework.Tools.SysTableLayout
{
    /// <summary>
    /// The Sys Frameworks table layout panel.
    /// </summary>
    public class SysTableLayoutPanel : TableLayoutPanel
    {
    }
}
