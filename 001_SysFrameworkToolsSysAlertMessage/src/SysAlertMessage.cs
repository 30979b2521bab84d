using System.Windows.Forms;

namespace SysFramework.Tools.SysAlertMessage
{
    /// <summary>
    /// Shows the Sys Frameworks alert message box.
    /// </summary>
    public static class SysAlertMessage
    {
        /// <summary>
        /// Shows the alert filled from the parameters and returns the result of the button chosen.
        /// </summary>
        public static DialogResult Show(AlertParams p_objAlertParams)
        {
            AlertMessage objAlertMessage = new AlertMessage();
            objAlertMessage.SetFeilds(p_objAlertParams);
            return objAlertMessage.ShowDialog();
        }
    }
}
