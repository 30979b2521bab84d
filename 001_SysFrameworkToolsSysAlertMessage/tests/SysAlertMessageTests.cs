/*
 * Drives the alert dialog under xUnit, in two ways. Most tests open it modally through
 * SysAlertMessage.Show and act on it from a one-shot Application.Idle handler, which runs once the
 * dialog's message loop is pumping and then closes the dialog. One test builds AlertMessage
 * directly and calls SetFeilds. Parallel runs are off for the assembly, so only one dialog is open
 * at a time and the last open form is the one under test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysFramework.Tools.SysAlertMessage.Tests
{
    public class SysAlertMessageTests
    {
        /// <summary>
        /// Names of the five buttons the dialog holds, whether shown or hidden. The placement test
        /// builds its location maps in this order.
        /// </summary>
        private static readonly string[] m_arrButtons = { "sysButtonOK", "sysButtonYes", "sysButton_No", "sysButtonEnter_Password", "sysButtonFilesSkip" };

        /// <summary>
        /// Shows the alert through SysAlertMessage.Show, hands the open dialog to p_actOnDialog,
        /// closes it if that left it open, and returns what Show returned.
        /// </summary>
        private static DialogResult Show(AlertParams p_objParams, Action<Form> p_actOnDialog)
        {
            // An exception thrown inside the idle handler is captured here instead of escaping
            // into the message loop. It is rethrown after ShowDialog returns.
            ExceptionDispatchInfo objFailure = null;
            EventHandler objOnIdle = null;
            objOnIdle = delegate
            {
                // Idle fires again and again, so the handler removes itself first and acts on the
                // dialog once.
                Application.Idle -= objOnIdle;
                // Takes the most recently opened form as the dialog, which holds only while no
                // other form is open.
                Form objDialog = Application.OpenForms.Cast<Form>().Last();
                try
                {
                    p_actOnDialog(objDialog);
                }
                catch (Exception ex)
                {
                    objFailure = ExceptionDispatchInfo.Capture(ex);
                }
                // The action may already have ended the dialog. Otherwise Close ends the modal
                // loop so SysAlertMessage.Show can return.
                if (!objDialog.IsDisposed)
                    objDialog.Close();
            };
            // Subscribes before Show, because ShowDialog blocks until the dialog closes.
            Application.Idle += objOnIdle;
            DialogResult enmResult = SysAlertMessage.Show(p_objParams);
            // Rethrows with the original stack trace, so an assert that failed inside the dialog
            // fails the test.
            if (objFailure != null)
                objFailure.Throw();
            return enmResult;
        }

        private static T Find<T>(Form p_objDialog, string p_strName) where T : Control
        {
            // Searches the whole control tree. Single throws when the name is missing or appears
            // twice.
            return (T)p_objDialog.Controls.Find(p_strName, true).Single();
        }

        /// <summary>
        /// Records each button's designed location, then its location after SetFeilds. Visible
        /// buttons are listed left to right as "kept" or as their new X,Y. For YESNO, Yes moves to
        /// 340,5 and No to 428,5, and Enter presses Yes. For Enter_PasswordSkip_Files both buttons
        /// keep their designed spots, and the AcceptButton is sysButtonYes.
        /// </summary>
        [Theory]
        [InlineData(Choice.OK, "sysButtonOK 428,5; Enter: ")]
        [InlineData(Choice.YES, "sysButtonYes 428,5; Enter: ")]
        [InlineData(Choice.NO, "sysButton_No 428,5; Enter: ")]
        [InlineData(Choice.YESNO, "sysButtonYes 340,5 sysButton_No 428,5; Enter: sysButtonYes")]
        [InlineData(Choice.Enter_PasswordSkip_Files, "sysButtonEnter_Password kept sysButtonFilesSkip kept; Enter: sysButtonYes")]
        public void SetFeilds_PutsOnlyTheChoicesButtonsInTheirSlots(Choice p_enmChoice, string p_strExpected)
        {
            using (AlertMessage objDialog = new AlertMessage())
            {
                Dictionary<string, Point> dictDesigned = m_arrButtons.ToDictionary(n => n, n => Find<Button>(objDialog, n).Location);
                objDialog.SetFeilds(new AlertParams { ProductName = "Reader", ChoiceButton = p_enmChoice });
                Dictionary<string, Point> dictSlots = m_arrButtons.ToDictionary(n => n, n => Find<Button>(objDialog, n).Location);
                // The form must be shown before Visible is read, because a control on a hidden
                // form reports Visible as false.
                objDialog.Show();
                string strShown = string.Join(" ", m_arrButtons.Where(n => Find<Button>(objDialog, n).Visible).OrderBy(n => dictSlots[n].X)
                    .Select(n => n + " " + (dictSlots[n] == dictDesigned[n] ? "kept" : dictSlots[n].X + "," + dictSlots[n].Y)))
                    + "; Enter: " + (objDialog.AcceptButton == null ? "" : ((Control)objDialog.AcceptButton).Name);
                Assert.Equal(p_strExpected, strShown);
            }
        }

        /// <summary>
        /// A null company gives a caption of just the product, with no leading space.
        /// </summary>
        [Theory]
        [InlineData("Sys", "Reader", "Sys Reader")]
        [InlineData(null, "Reader", "Reader")]
        public void Show_BuildsTheCaptionAndRepeatsItInTheTitle(string p_strCompany, string p_strProduct, string p_strCaption)
        {
            Show(new AlertParams { CompanyName = p_strCompany, ProductName = p_strProduct, Message = "Saved." }, delegate (Form p_objDialog)
            {
                Assert.Equal(p_strCaption, Find<Label>(p_objDialog, "sysLabel_Caption").Text);
                Assert.Equal(p_strCaption, p_objDialog.Text);
                Assert.Equal("Saved.", Find<Label>(p_objDialog, "sysLabelMessage").Text);
            });
        }

        /// <summary>
        /// Enter_PasswordSkip_Files maps Enter_Password to No and FilesSkip to Yes.
        /// </summary>
        [Theory]
        [InlineData(Choice.OK, "sysButtonOK", DialogResult.OK)]
        [InlineData(Choice.YESNO, "sysButtonYes", DialogResult.Yes)]
        [InlineData(Choice.YESNO, "sysButton_No", DialogResult.No)]
        [InlineData(Choice.Enter_PasswordSkip_Files, "sysButtonEnter_Password", DialogResult.No)]
        [InlineData(Choice.Enter_PasswordSkip_Files, "sysButtonFilesSkip", DialogResult.Yes)]
        public void Show_ReturnsTheResultOfTheButtonClicked(Choice p_enmChoice, string p_strButton, DialogResult p_enmExpected)
        {
            DialogResult enmResult = Show(new AlertParams { ProductName = "Reader", ChoiceButton = p_enmChoice },
                p_objDialog => Find<Button>(p_objDialog, p_strButton).PerformClick());
            Assert.Equal(p_enmExpected, enmResult);
        }

        /// <summary>
        /// Checks only that each icon type sets some image, not which one.
        /// </summary>
        [Theory]
        [InlineData(IconType.ERROR)]
        [InlineData(IconType.INFORMATION)]
        [InlineData(IconType.QUESTION)]
        [InlineData(IconType.WARNING)]
        public void Show_SetsTheIconOfEachIconType(IconType p_enmIcon)
        {
            Show(new AlertParams { ProductName = "Reader", ObjIconType = p_enmIcon },
                p_objDialog => Assert.NotNull(Find<PictureBox>(p_objDialog, "sysInfoPicture").Image));
        }

        /// <summary>
        /// With link text, exactly one link must span the whole text, from start 0 over its full
        /// length, and carry LinkValue as its data.
        /// </summary>
        [Fact]
        public void Show_HidesTheLinkWithoutText_AndOtherwiseLinksAllOfItsTextToTheValue()
        {
            Show(new AlertParams { ProductName = "Reader" },
                p_objDialog => Assert.False(Find<LinkLabel>(p_objDialog, "lnklblPath").Visible));
            Show(new AlertParams { ProductName = "Reader", LinkText = "Open the guide", LinkValue = "guide.pdf" }, delegate (Form p_objDialog)
            {
                LinkLabel objLink = Find<LinkLabel>(p_objDialog, "lnklblPath");
                Assert.True(objLink.Visible);
                Assert.Equal("Open the guide", objLink.Text);
                LinkLabel.Link objOnlyLink = Assert.Single(objLink.Links.Cast<LinkLabel.Link>());
                Assert.Equal("guide.pdf", objOnlyLink.LinkData);
                Assert.Equal(0, objOnlyLink.Start);
                Assert.Equal("Open the guide".Length, objOnlyLink.Length);
            });
        }

        /// <summary>
        /// Calls the protected OnMouseDown and OnMouseMove through reflection. It presses the left
        /// button at client point 5,5, then moves it, still held, to 5+dx,5+dy.
        /// </summary>
        private static void Drag(Control p_objControl, int p_intDX, int p_intDY)
        {
            MethodInfo objOnMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo objOnMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
            objOnMouseDown.Invoke(p_objControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            objOnMouseMove.Invoke(p_objControl, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 5 + p_intDX, 5 + p_intDY, 0) });
        }

        /// <summary>
        /// The title drag (30,20) plus the caption drag (10,-5) add up to 40,15. The body drag of
        /// 50,50 must add nothing.
        /// </summary>
        [Fact]
        public void Show_MovesTheDialogWhenItsTitleOrCaptionIsDragged_AndNotByItsBody()
        {
            Show(new AlertParams { ProductName = "Reader" }, delegate (Form p_objDialog)
            {
                Point objStart = p_objDialog.Location;
                Drag(Find<Control>(p_objDialog, "sysPanel_Title"), 30, 20);
                Drag(Find<Control>(p_objDialog, "sysLabel_Caption"), 10, -5);
                Drag(Find<Control>(p_objDialog, "sysPanelAlertBody"), 50, 50);
                Assert.Equal(new Point(objStart.X + 40, objStart.Y + 15), p_objDialog.Location);
            });
        }
    }
}
