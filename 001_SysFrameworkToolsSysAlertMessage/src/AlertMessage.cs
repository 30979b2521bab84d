/*
 * Builds a borderless alert dialog with a caption bar, an icon, a message, an optional link and
 * one of several button sets. A caller creates the form, calls SetFeilds with an AlertParams to
 * fill in the text, link, buttons and icon, and then shows it. Each button handler sets
 * DialogResult and disposes the form, so the result is what the caller reads back. A click on the
 * link either starts the link's stored data through Process.Start or opens a LinkImage dialog.
 * Most failures are logged through one static logger shared by every instance instead of being
 * thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;


namespace SysFramework.Tools.SysAlertMessage
{
    /// <summary>
    /// represent an alert message box for the Sys Frameworks
    /// </summary>
    internal class AlertMessage : Form
    {
        #region <<Standard------Declarations>>

        /// <summary>
        /// Shared by all instances; each catch passes the class name, the method name and only the
        /// exception message, so stack traces are not recorded.
        /// </summary>
        private static Logger.ExceptionLogger m_objLogger = new Logger.ExceptionLogger("AlertMessage");
        #endregion

        #region <<-------Properties----------->>
        /// <summary>
        /// property to set the Alert Message Caption
        /// </summary>
        public string CAPTION
        {
            get
            {
                return sysLabel_Caption.Text;
            }
            set
            {
                sysLabel_Caption.Text = value;
            }
        }
        /// <summary>
        /// property to  set the alert message
        /// </summary>
        public string ALERT_MESSAGE
        {
            get
            {
                return sysLabelMessage.Text;
            }
            set
            {
                sysLabelMessage.Text = value;
            }

        }
        #endregion
        #region<------------Constructor-----------------------------------------------

        public AlertMessage()
        {
            #region <<Standard------Code--------->>
          

            // Dispose(bool) only disposes components when it is non-null, and InitializeComponent
            // never assigns it, so that branch is skipped.
            components = null;
            #endregion
            try
            {
                // If building the controls throws, the error is logged and construction still
                // completes, leaving a form whose controls may be missing.
                InitializeComponent();
            }
            catch (Exception p_objExcp)
            {
                m_objLogger.LogError("AlertMessage", "AlertMessage", p_objExcp.Message);
            }
        }
        #endregion

        #region<------------------------------------------Methods------------------------------------------
        /// <summary>
        /// button click of Ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                //close the form with ok button
                this.DialogResult = DialogResult.OK;
                // DialogResult is set before Dispose so the caller of ShowDialog gets the chosen
                // value; after this the instance is disposed and must not be shown again.
                this.Dispose();
            }
            catch (Exception p_objExcp)
            {
                m_objLogger.LogError("AlertMessage", "sysButtonOK_Click", p_objExcp.Message);
            }
        }


        /// <summary>
        /// button click of Yes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButtonYes_Click(object sender, EventArgs e)
        {
            try
            {
                //close the form with yes button
                this.DialogResult = DialogResult.Yes;
                this.Dispose();
            }
            catch (Exception p_objExcp)
            {
                m_objLogger.LogError("AlertMessage", "sysButtonYes_Click", p_objExcp.Message);
            }
        }

        /// <summary>
        /// button  click of No
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButton_No_Click(object sender, EventArgs e)
        {
            try
            {
                //close the form with no button
                this.DialogResult = DialogResult.No;
                this.Dispose();
            }
            catch (Exception p_objExcp)
            {
                m_objLogger.LogError("AlertMessage", "sysButton_No_Click", p_objExcp.Message);
            }
        }

        internal void SetFeilds(AlertParams p_objAlertparams)
        {
            string strMessage = null;
            try
            {
                // The caption joins company and product with one space, for example "X" and "Y"
                // give "X Y"; an empty or null CompanyName leaves the ProductName alone.
                if (!string.IsNullOrEmpty(p_objAlertparams.CompanyName))
                {
                    sysLabel_Caption.Text = p_objAlertparams.CompanyName + " " + p_objAlertparams.ProductName;
                }
                else
                {
                    sysLabel_Caption.Text = p_objAlertparams.ProductName;
                }
                strMessage = p_objAlertparams.Message;

                // The window title copies the caption label, so both show the same text.
                this.Text = sysLabel_Caption.Text;
                sysLabelMessage.Text = strMessage;
                // The link label stays hidden, as the designer sets it, unless LinkText is
                // non-empty.
                if (!string.IsNullOrEmpty(p_objAlertparams.LinkText))
                {
                    lnklblPath.Visible = true;
                    lnklblPath.Text = p_objAlertparams.LinkText;
                    // Without a LinkValue, the label keeps its default link, which has no
                    // LinkData, so a click takes the LinkImage branch of the click handler.
                    if (!string.IsNullOrEmpty(p_objAlertparams.LinkValue))
                    {
                        // The link carries LinkValue as its data, which the click handler reads
                        // back. LinkText is shown to the user, and the link spans all of it.
                        LinkLabel.Link objLink = new LinkLabel.Link(0,p_objAlertparams.LinkText.Length,p_objAlertparams.LinkValue);
                        // Clearing first makes the new link Links[0], which is the only entry the
                        // click handler reads.
                        lnklblPath.Links.Clear();
                        lnklblPath.Links.Add(objLink);
                    }
                }
                // X = 428 is the rightmost button slot in the bottom panel. Single-button choices
                // move that button there and hide the rest. YESNO puts Yes at 340 and No at 428,
                // and makes Yes the AcceptButton so Enter answers Yes. A Choice with no case here
                // keeps the designer layout, in which all five buttons are visible.
                switch (p_objAlertparams.ChoiceButton)
                {
                    case Choice.NO:
                        sysButton_No.Visible = true;
                        sysButton_No.Location = new Point(428, 5);
                        sysButtonOK.Visible = false;
                        sysButtonYes.Visible = false;
                        sysButtonEnter_Password.Visible = false;
                        sysButtonFilesSkip.Visible = false;
                        break;
                    case Choice.OK:
                        sysButtonOK.Visible = true;
                        sysButtonOK.Location = new Point(428, 5);
                        sysButtonYes.Visible = false;
                        sysButton_No.Visible = false;
                        sysButtonEnter_Password.Visible = false;
                        sysButtonFilesSkip.Visible = false;
                        break;
                    case Choice.YES:
                        sysButtonOK.Visible = false;
                        sysButton_No.Visible = false;
                        sysButtonYes.Visible = true;
                        sysButtonYes.Location = new Point(428, 5);
                        sysButtonEnter_Password.Visible = false;
                        sysButtonFilesSkip.Visible = false;
                        break;
                    case Choice.YESNO:
                        sysButtonOK.Visible = false;
                        sysButtonYes.Visible = true;
                        sysButtonEnter_Password.Visible = false;
                        sysButtonFilesSkip.Visible = false;
                        sysButtonYes.Location = new Point(340, 5);
                        sysButton_No.Visible = true;
                        sysButton_No.Location = new Point(428, 5);
                        this.AcceptButton = this.sysButtonYes;
                        break;
                    // Enter Password and Skip Files stay at their designer positions, 323 and 435.
                    // They report No and Yes, the same results as the hidden No and Yes buttons.
                    case Choice.Enter_PasswordSkip_Files:
                        sysButtonOK.Visible = false;
                        sysButtonYes.Visible = false;
                        sysButtonEnter_Password.Visible = true;
                        sysButtonFilesSkip.Visible = true;                        
                        sysButtonYes.Location = new Point(340, 5);
                        sysButton_No.Visible = false;
                        sysButton_No.Location = new Point(428, 5);
                        this.AcceptButton = this.sysButtonYes;
                        break;

                }
                // An icon type with no case leaves the picture box empty, because the designer
                // gives it no image.
                switch (p_objAlertparams.ObjIconType)
                {
                    case IconType.ERROR:
                        this.sysInfoPicture.Image = SysFramework.Properties.Resources.AlertMessageClose;
                        break;
                    case IconType.INFORMATION:
                        this.sysInfoPicture.Image = SysFramework.Properties.Resources.AlertMessageInformation;
                        break;
                    case IconType.QUESTION:
                        this.sysInfoPicture.Image = SysFramework.Properties.Resources.AlertMessageQuestion;
                        break;
                    case IconType.WARNING:
                        this.sysInfoPicture.Image = SysFramework.Properties.Resources.AlertMessageAlert;
                        break;
                }

            }
            catch (Exception p_objExcp)
            {

                m_objLogger.LogError("AlertMessage", "SetFeilds", p_objExcp.Message);
            }



        }

        #endregion

        /// <summary>
        /// Controls the click of the link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnklblPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the first link is checked. When it carries data, the data's string form is
            // trimmed and passed to Process.Start, and any failure to start it is logged.
            if (lnklblPath.Links!= null &&  lnklblPath.Links.Count > 0 && lnklblPath.Links[0].LinkData != null)
            {
                try
                {
                    string strHyperlink = lnklblPath.Links[0].LinkData.ToString();
                    Process.Start(strHyperlink.Trim()); 
                }
                catch (Exception p_obExp)
                {
                    m_objLogger.LogError("AlertMessage", "lnklblPath_LinkClicked", p_obExp.Message);
                }
            }
            else
            {
                // Used when no link data is available. The dialog is shown modally and disposed
                // once it closes.
                LinkImage objLinkImg = new LinkImage();
                objLinkImg.ShowDialog();
                objLinkImg.Dispose();
            }
        }
        private void sysButtonEnter_Password_Click(object sender, EventArgs e)
        {
            // The Enter Password choice is returned to the caller as DialogResult.No.
            this.DialogResult = DialogResult.No;
            this.Dispose();
        }

        private void sysButtonFilesSkip_Click(object sender, EventArgs e)
        {
            // The Skip Files choice is returned to the caller as DialogResult.Yes.
            this.DialogResult = DialogResult.Yes;
            this.Dispose();
        }

        #region <<-------Designer----------->>

        private System.ComponentModel.IContainer components;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Main;
        private SysFramework.Tools.SysLabel.SysLabel sysLabel_Caption;
        private SysFramework.Tools.SysButton.SysButton sysButton_No;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SysFramework.Tools.SysButton.SysButton sysButtonYes;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelPictureBox;
        private SysFramework.Tools.SysPictureBox.SysPictureBox sysInfoPicture;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelMessage;
        private SysFramework.Tools.SysButton.SysButton sysButtonOK;
        private System.Windows.Forms.LinkLabel lnklblPath;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelAlertBody;
        private System.Windows.Forms.Panel pnlBase;
        internal SysFramework.Tools.SysPanel.SysPanel sysPanel_Bottom;
        internal SysFramework.Tools.SysPanel.SysPanel sysPanel_Title;
        private SysFramework.Tools.SysButton.SysButton sysButtonEnter_Password;
        private SysFramework.Tools.SysButton.SysButton sysButtonFilesSkip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by the base Form; this override only adds the components
            // container when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 3-row, 2-column table inside a bordered base panel. The columns are 15% and
        /// 85%; the rows are about 15%, 65% and 20% of the 146-pixel height. The title and button
        /// rows span both columns. The middle row holds the icon on the left and the message and
        /// link on the right. Layout is suspended while controls are added and resumed at the end
        /// so that it is computed once. The form has no border or control box, so the caption panel
        /// and the buttons stand in for the usual window chrome.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertMessage));
            this.pnlBase = new System.Windows.Forms.Panel();
            this.sysTableLayoutPanel_Main = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelPictureBox = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysInfoPicture = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.sysPanel_Title = new SysFramework.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sysLabel_Caption = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanel_Bottom = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButtonFilesSkip = new SysFramework.Tools.SysButton.SysButton();
            this.sysButtonEnter_Password = new SysFramework.Tools.SysButton.SysButton();
            this.sysButtonOK = new SysFramework.Tools.SysButton.SysButton();
            this.sysButtonYes = new SysFramework.Tools.SysButton.SysButton();
            this.sysButton_No = new SysFramework.Tools.SysButton.SysButton();
            this.sysPanelAlertBody = new SysFramework.Tools.SysPanel.SysPanel();
            this.lnklblPath = new System.Windows.Forms.LinkLabel();
            this.sysLabelMessage = new SysFramework.Tools.SysLabel.SysLabel();
            this.pnlBase.SuspendLayout();
            this.sysTableLayoutPanel_Main.SuspendLayout();
            this.sysPanelPictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysInfoPicture)).BeginInit();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sysPanel_Bottom.SuspendLayout();
            this.sysPanelAlertBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.BackColor = System.Drawing.Color.Transparent;
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.sysTableLayoutPanel_Main);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBase.Location = new System.Drawing.Point(0, 0);
            this.pnlBase.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(515, 148);
            this.pnlBase.TabIndex = 1;
            // 
            // sysTableLayoutPanel_Main
            // 
            this.sysTableLayoutPanel_Main.BackColor = System.Drawing.SystemColors.Control;
            this.sysTableLayoutPanel_Main.ColumnCount = 2;
            this.sysTableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.sysTableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanelPictureBox, 0, 1);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Title, 0, 0);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanel_Bottom, 0, 2);
            this.sysTableLayoutPanel_Main.Controls.Add(this.sysPanelAlertBody, 1, 1);
            this.sysTableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Main.Name = "sysTableLayoutPanel_Main";
            this.sysTableLayoutPanel_Main.RowCount = 3;
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.98576F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.9383F));
            this.sysTableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.07594F));
            this.sysTableLayoutPanel_Main.Size = new System.Drawing.Size(513, 146);
            this.sysTableLayoutPanel_Main.TabIndex = 0;
            // 
            // sysPanelPictureBox
            // 
            this.sysPanelPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelPictureBox.Controls.Add(this.sysInfoPicture);
            this.sysPanelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelPictureBox.DoubleBuffer = false;
            this.sysPanelPictureBox.IsCurledEdge = false;
            this.sysPanelPictureBox.Location = new System.Drawing.Point(0, 21);
            this.sysPanelPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelPictureBox.Movable = false;
            this.sysPanelPictureBox.Name = "sysPanelPictureBox";
            this.sysPanelPictureBox.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelPictureBox.Size = new System.Drawing.Size(76, 94);
            this.sysPanelPictureBox.TabIndex = 1;
            // 
            // sysInfoPicture
            // 
            this.sysInfoPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysInfoPicture.Location = new System.Drawing.Point(17, 24);
            this.sysInfoPicture.Margin = new System.Windows.Forms.Padding(0);
            this.sysInfoPicture.Name = "sysInfoPicture";
            this.sysInfoPicture.Size = new System.Drawing.Size(40, 42);
            this.sysInfoPicture.TabIndex = 0;
            this.sysInfoPicture.TabStop = false;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPanel_Title.BackgroundImage")));
            this.sysTableLayoutPanel_Main.SetColumnSpan(this.sysPanel_Title, 2);
            this.sysPanel_Title.Controls.Add(this.pictureBox1);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Caption);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(0, 0);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(513, 21);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // sysLabel_Caption
            // 
            this.sysLabel_Caption.AutoSize = true;
            this.sysLabel_Caption.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Caption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysLabel_Caption.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Caption.Location = new System.Drawing.Point(24, 4);
            this.sysLabel_Caption.Movable = true;
            this.sysLabel_Caption.Name = "sysLabel_Caption";
            this.sysLabel_Caption.Size = new System.Drawing.Size(76, 13);
            this.sysLabel_Caption.TabIndex = 0;
            this.sysLabel_Caption.Text = "CaptionText";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPanel_Bottom.BackgroundImage")));
            this.sysTableLayoutPanel_Main.SetColumnSpan(this.sysPanel_Bottom, 2);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonFilesSkip);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonEnter_Password);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonOK);
            this.sysPanel_Bottom.Controls.Add(this.sysButtonYes);
            this.sysPanel_Bottom.Controls.Add(this.sysButton_No);
            this.sysPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(0, 115);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(513, 31);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButtonFilesSkip
            // 
            this.sysButtonFilesSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonFilesSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonFilesSkip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonFilesSkip.Location = new System.Drawing.Point(435, 5);
            this.sysButtonFilesSkip.Name = "sysButtonFilesSkip";
            this.sysButtonFilesSkip.Size = new System.Drawing.Size(75, 23);
            this.sysButtonFilesSkip.TabIndex = 5;
            this.sysButtonFilesSkip.Text = "Skip Files";
            this.sysButtonFilesSkip.UseVisualStyleBackColor = true;
            this.sysButtonFilesSkip.Click += new System.EventHandler(this.sysButtonFilesSkip_Click);
            // 
            // sysButtonEnter_Password
            // 
            this.sysButtonEnter_Password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonEnter_Password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonEnter_Password.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonEnter_Password.Location = new System.Drawing.Point(323, 5);
            this.sysButtonEnter_Password.Name = "sysButtonEnter_Password";
            this.sysButtonEnter_Password.Size = new System.Drawing.Size(109, 23);
            this.sysButtonEnter_Password.TabIndex = 4;
            this.sysButtonEnter_Password.Text = "Enter Password";
            this.sysButtonEnter_Password.UseVisualStyleBackColor = true;
            this.sysButtonEnter_Password.Click += new System.EventHandler(this.sysButtonEnter_Password_Click);
            // 
            // sysButtonOK
            // 
            this.sysButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonOK.Location = new System.Drawing.Point(280, 4);
            this.sysButtonOK.Margin = new System.Windows.Forms.Padding(0);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new System.Drawing.Size(75, 23);
            this.sysButtonOK.TabIndex = 2;
            this.sysButtonOK.Text = "OK";
            this.sysButtonOK.UseVisualStyleBackColor = true;
            this.sysButtonOK.Click += new System.EventHandler(this.sysButtonOK_Click);
            // 
            // sysButtonYes
            // 
            this.sysButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonYes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButtonYes.Location = new System.Drawing.Point(357, 4);
            this.sysButtonYes.Margin = new System.Windows.Forms.Padding(0);
            this.sysButtonYes.Name = "sysButtonYes";
            this.sysButtonYes.Size = new System.Drawing.Size(75, 23);
            this.sysButtonYes.TabIndex = 1;
            this.sysButtonYes.Text = "Yes";
            this.sysButtonYes.UseVisualStyleBackColor = true;
            this.sysButtonYes.Click += new System.EventHandler(this.sysButtonYes_Click);
            // 
            // sysButton_No
            // 
            this.sysButton_No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButton_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_No.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sysButton_No.Location = new System.Drawing.Point(435, 4);
            this.sysButton_No.Margin = new System.Windows.Forms.Padding(0);
            this.sysButton_No.Name = "sysButton_No";
            this.sysButton_No.Size = new System.Drawing.Size(75, 23);
            this.sysButton_No.TabIndex = 0;
            this.sysButton_No.Text = "No";
            this.sysButton_No.UseVisualStyleBackColor = true;
            this.sysButton_No.Click += new System.EventHandler(this.sysButton_No_Click);
            // 
            // sysPanelAlertBody
            // 
            this.sysPanelAlertBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysPanelAlertBody.Controls.Add(this.lnklblPath);
            this.sysPanelAlertBody.Controls.Add(this.sysLabelMessage);
            this.sysPanelAlertBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelAlertBody.DoubleBuffer = false;
            this.sysPanelAlertBody.IsCurledEdge = false;
            this.sysPanelAlertBody.Location = new System.Drawing.Point(76, 21);
            this.sysPanelAlertBody.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelAlertBody.Movable = false;
            this.sysPanelAlertBody.Name = "sysPanelAlertBody";
            this.sysPanelAlertBody.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanelAlertBody.Size = new System.Drawing.Size(437, 94);
            this.sysPanelAlertBody.TabIndex = 2;
            // 
            // lnklblPath
            // 
            this.lnklblPath.AutoSize = true;
            this.lnklblPath.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblPath.Location = new System.Drawing.Point(0, 68);
            this.lnklblPath.Name = "lnklblPath";
            this.lnklblPath.Size = new System.Drawing.Size(71, 16);
            this.lnklblPath.TabIndex = 1;
            this.lnklblPath.TabStop = true;
            this.lnklblPath.Text = "linkLabel1";
            this.lnklblPath.Visible = false;
            this.lnklblPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblPath_LinkClicked);
            // 
            // sysLabelMessage
            // 
            this.sysLabelMessage.AutoEllipsis = true;
            this.sysLabelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sysLabelMessage.Location = new System.Drawing.Point(0, 0);
            this.sysLabelMessage.Movable = false;
            this.sysLabelMessage.Name = "sysLabelMessage";
            this.sysLabelMessage.Size = new System.Drawing.Size(437, 94);
            this.sysLabelMessage.TabIndex = 0;
            this.sysLabelMessage.Text = "MessageText";
            this.sysLabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AlertMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 148);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBase);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlertMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlBase.ResumeLayout(false);
            this.sysTableLayoutPanel_Main.ResumeLayout(false);
            this.sysPanelPictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysInfoPicture)).EndInit();
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sysPanel_Bottom.ResumeLayout(false);
            this.sysPanelAlertBody.ResumeLayout(false);
            this.sysPanelAlertBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }



}
