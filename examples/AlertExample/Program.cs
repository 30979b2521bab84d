/*
 * Parses the command line into AlertParams, shows the alert and prints the DialogResult, returning
 * 0. It returns 2 when fewer than five arguments are given. Main is STAThread, as WinForms dialogs
 * need.
 */
using System;
using SysFramework.Tools.SysAlertMessage;

namespace AlertExample
{
    /// <summary>
    /// Shows one alert built from the command line and prints the result of the button chosen.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: AlertExample.exe <OK|YES|NO|YESNO|Enter_PasswordSkip_Files> <ERROR|INFORMATION|QUESTION|WARNING> <company> <product> <message> [link text] [link value]");
                return 2;
            }
            AlertParams objParams = new AlertParams();
            // Choice and icon names are matched case-insensitively, and an unknown name makes
            // Enum.Parse throw.
            objParams.ChoiceButton = (Choice)Enum.Parse(typeof(Choice), args[0], true);
            objParams.ObjIconType = (IconType)Enum.Parse(typeof(IconType), args[1], true);
            objParams.CompanyName = args[2];
            objParams.ProductName = args[3];
            objParams.Message = args[4];
            // The link arguments are optional. Without link text the dialog hides the link.
            objParams.LinkText = args.Length > 5 ? args[5] : null;
            objParams.LinkValue = args.Length > 6 ? args[6] : null;
            Console.WriteLine(SysAlertMessage.Show(objParams));
            return 0;
        }
    }
}
