namespace SysFramework.Tools.SysAlertMessage
{
    /// <summary>
    /// The buttons an alert shows.
    /// </summary>
    public enum Choice
    {
        OK,
        YES,
        NO,
        YESNO,
        Enter_PasswordSkip_Files
    }

    /// <summary>
    /// The icon an alert shows.
    /// </summary>
    public enum IconType
    {
        ERROR,
        INFORMATION,
        QUESTION,
        WARNING
    }

    /// <summary>
    /// What an alert shows: caption, message, optional link, buttons and icon.
    /// </summary>
    public class AlertParams
    {
        public string CompanyName { get; set; }
        public string ProductName { get; set; }
        public string Message { get; set; }
        public string LinkText { get; set; }
        public string LinkValue { get; set; }
        public Choice ChoiceButton { get; set; }
        public IconType ObjIconType { get; set; }
    }
}
