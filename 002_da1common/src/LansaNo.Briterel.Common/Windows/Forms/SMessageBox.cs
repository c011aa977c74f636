/*
 * Shows a modal message dialog with an optional icon, up to ten centered message lines and up to
 * three buttons, and returns the user's choice as an SDialogResult. The public static helpers
 * differ only in the icon they pass to Show. Show may answer from a per-message choice saved in
 * UserSettings without opening any window, and it moves to the owner's UI thread when needed.
 * Otherwise it fills a new instance and maps its DialogResult back. On Load the instance lays out
 * the text, icon, checkbox and buttons, then sizes and centers the window from whatever stayed
 * visible. FormClosing and ProcessCmdKey translate Escape and the close box, and Ctrl+C copies the
 * text and captions to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Model.Settings;

namespace LansaNo.Briterel.Common.Windows.Forms
{
    /// <summary>
    /// Dialog form built on SForm; callers use the static helpers, which create, configure and
    /// dispose an instance for each call.
    /// </summary>
    public class SMessageBox : SForm
    {
        /// <summary>
        /// TopMost value given to the dialog only when Show finds no owner form, neither the passed
        /// owner nor Form.ActiveForm.
        /// </summary>
        public static bool IsTopMost = false;

        /// <summary>
        /// Matches Show's signature so that Show can be marshalled through Control.Invoke when it
        /// is called off the owner's UI thread.
        /// </summary>
        private delegate SDialogResult ShowDialogDelegate(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption,
                string alternateCaption,
                SDialogCustomAction customAction,
                MessageBoxIcon icon,
                params string[] args);

        /// <summary>
        /// Shows the dialog with the bundled completion image. A caption left null or empty hides
        /// its button, and args, when non-empty, are formatted into message.
        /// </summary>
        public static SDialogResult Information(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption = null,
                string alternateCaption = null,
                SDialogCustomAction customAction = SDialogCustomAction.None,
                params string[] args)
        {
            return Show(owner, title, message, okCaption, cancelCaption, alternateCaption, customAction, MessageBoxIcon.Information, args);
        }

        /// <summary>
        /// Same as Information but with the system question icon.
        /// </summary>
        public static SDialogResult Question(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption = null,
                string alternateCaption = null,
                SDialogCustomAction customAction = SDialogCustomAction.None,
                params string[] args)
        {
            return Show(owner, title, message, okCaption, cancelCaption, alternateCaption, customAction, MessageBoxIcon.Question, args);
        }

        /// <summary>
        /// Same as Information but with the system warning icon.
        /// </summary>
        public static SDialogResult Warning(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption = null,
                string alternateCaption = null,
                SDialogCustomAction customAction = SDialogCustomAction.None,
                params string[] args)
        {
            return SMessageBox.Show(owner, title, message, okCaption, cancelCaption, alternateCaption, customAction, MessageBoxIcon.Warning, args);
        }

        /// <summary>
        /// Same as Information but with the system error icon.
        /// </summary>
        public static SDialogResult Error(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption = null,
                string alternateCaption = null,
                SDialogCustomAction customAction = SDialogCustomAction.None,
                params string[] args)
        {
            return Show(owner, title, message, okCaption, cancelCaption, alternateCaption, customAction, MessageBoxIcon.Error, args);
        }

        /// <summary>
        /// Same as Information but with the icon hidden; SetIcon then skips its repositioning.
        /// </summary>
        public static SDialogResult None(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption = null,
                string alternateCaption = null,
                SDialogCustomAction customAction = SDialogCustomAction.None,
                params string[] args)
        {
            return Show(owner, title, message, okCaption, cancelCaption, alternateCaption, customAction, MessageBoxIcon.None, args);
        }

        /// <summary>
        /// Returns a saved answer or shows the dialog, then maps the closing DialogResult to
        /// SDialogResult and, if the checkbox was ticked, stores that answer keyed by message.
        /// </summary>
        private static SDialogResult Show(
            IWin32Window owner,
                string title,
                string message,
                string okCaption,
                string cancelCaption,
                string alternateCaption,
                SDialogCustomAction customAction,
                MessageBoxIcon icon,
                params string[] args)
        {
            // None and AbortByClose never read or write a saved choice; every other action first
            // checks the map.
            switch (customAction)
            {
                case SDialogCustomAction.None:
                case SDialogCustomAction.AbortByClose:
                    break;
                default:
                    // The key is the unformatted message template, so calls that differ only in
                    // args share one saved choice.
                    SDialogResult savedAction = UserSettings.GetDialogFixedActionMap(message);
                    if (savedAction != SDialogResult.None)
                    {
                        // For these two actions a saved entry only suppresses the dialog, and OK
                        // is returned whatever value was stored.
                        if (customAction == SDialogCustomAction.NotDisplay || customAction == SDialogCustomAction.NotDisplayAndHiddenCloseBox)
                        {
                            return SDialogResult.OK;
                        }
                        else
                        {
                            return savedAction;
                        }
                    }
                    break;
            }

            Form ownerForm = null;
            if (owner != null)
            {
                ownerForm = owner as Form;
            }
            // When owner is null or is not a Form, the active form is used for the thread check
            // and the TopMost value, while the original owner is still the one passed to
            // ShowDialog.
            if (ownerForm == null)
            {
                ownerForm = Form.ActiveForm;
            }
            if (ownerForm != null)
            {
                if (ownerForm.InvokeRequired)
                {
                    // Re-enters Show on the form's UI thread with the same arguments and returns
                    // that call's result, so the dialog is always created on the owner's thread.
                    return (SDialogResult)ownerForm.Invoke(
                        new ShowDialogDelegate(SMessageBox.Show),
                        new object[] { 
                                owner,
                                title,
                                message,
                                okCaption,
                                cancelCaption,
                                alternateCaption,
                                customAction,
                                icon,
                                args});
                }
                // An invisible owner is dropped, so the dialog opens without an owner and
                // SetWindowBounds centers it on the primary screen instead.
                if (!ownerForm.Visible)
                {
                    owner = null;
                }
            }
            using (SMessageBox d = new SMessageBox())
            {
                d.Text = title;
                d.message = message;
                d.okCaption = okCaption;
                d.cancelCaption = cancelCaption;
                d.alternateCaption = alternateCaption;
                d.customAction = customAction;
                d.icon = icon;
                d.args = args;
                if (ownerForm != null)
                {
                    // The dialog copies the owner's TopMost so it is not hidden behind a top-most
                    // owner.
                    d.TopMost = ownerForm.TopMost;
                }
                else
                {
                    d.TopMost = IsTopMost;
                }

                if (customAction == SDialogCustomAction.NotDisplayAndHiddenCloseBox)
                {
                    // Hides the close box, so only the buttons and Escape can close the dialog.
                    d.CloseBox = false;
                }

                DialogResult result = d.ShowDialog(owner);
                SDialogResult returnValue = SDialogResult.None;
                // Mapping: OK gives OK; Cancel and Ignore give Cancel (under AbortByClose the
                // cancel button returns Ignore); Abort gives Abort; anything else, including the
                // alternate button's Retry, gives Alternate.
                if (result == DialogResult.OK)
                {
                    returnValue = SDialogResult.OK;
                }
                else if (result == DialogResult.Cancel)
                {
                    returnValue = SDialogResult.Cancel;
                }
                else if (result == DialogResult.Ignore)
                {
                    returnValue = SDialogResult.Cancel;
                }
                else if (result == DialogResult.Abort)
                {
                    returnValue = SDialogResult.Abort;
                }
                else
                {
                    returnValue = SDialogResult.Alternate;
                }

                switch (customAction)
                {
                    case SDialogCustomAction.None:
                    case SDialogCustomAction.AbortByClose:
                        break;
                    default:
                        // The checkbox is read after ShowDialog returns; the form is not yet
                        // disposed until the using block ends.
                        if (d.customActionCheckBox.Checked)
                        {
                            UserSettings.SetDialogFixedActionMap(message, returnValue);
                        }
                        break;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Internal, so code outside the assembly can only reach the dialog through the static
        /// helpers.
        /// </summary>
        internal SMessageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set by Show, then overwritten by SetMessage with the formatted text that has CRLF
        /// collapsed; Ctrl+C copies this rewritten value.
        /// </summary>
        private string message = null;

        private string okCaption = null;
        private string cancelCaption = null;
        private string alternateCaption = null;

        private MessageBoxIcon icon;

        /// <summary>
        /// Controls the checkbox panel, the cancel button's result and how Escape and the close box
        /// are reported.
        /// </summary>
        private SDialogCustomAction customAction = SDialogCustomAction.None;

        /// <summary>
        /// Format arguments for message; they are applied only when at least one is given.
        /// </summary>
        private string[] args = null;

        /// <summary>
        /// Order matters: SetIcon places the icon beside messageLabel1 after SetMessage has
        /// centered it, and SetWindowBounds must run last because it measures whatever the earlier
        /// steps left visible.
        /// </summary>
        private void SMessageBox_Load(object sender, EventArgs e)
        {
            SetMessage();
            SetIcon();
            SetCheckBox();
            SetButton();
            SetWindowBounds();
        }

        /// <summary>
        /// Shrinks the form to its visible content, narrows it for hidden buttons, widens it if
        /// anything would be clipped on the left, then centers it.
        /// </summary>
        private void SetWindowBounds()
        {
            // 初期状態のサイズ
            int h = 0;
            // Finds the bottom edge of the lowest visible control. For example, if that edge is at
            // 106 and ClientAreaPanel is 609 tall, the form loses 503 pixels of height.
            foreach (Control c in this.ClientAreaPanel.Controls)
            {
                if (c.Visible)
                {
                    int d = c.Location.Y + c.ClientSize.Height;
                    if (h < d)
                    {
                        h = d;
                    }
                }
            }
            int heightDiff = this.ClientAreaPanel.ClientSize.Height - h;
            this.ClientSize = new System.Drawing.Size(
                this.ClientSize.Width, this.ClientSize.Height - heightDiff);


            // ダイアログの最終サイズ
            int width = this.ClientSize.Width;
            int oldWidth = this.ClientSize.Width;
            // Removes 80 pixels for each hidden button. With one hidden button, a 488-wide client
            // area becomes 408 and every undocked control shifts by (408-488)/2 = -40.
            if (!okButton.Visible)
            {
                width -= 80;
            }
            if (!cancelButton.Visible)
            {
                width -= 80;
            }
            if (!alternateButton.Visible)
            {
                width -= 80;
            }
            this.ClientSize = new System.Drawing.Size(width, this.ClientSize.Height);
            if (width != oldWidth)
            {
                ChangeLocation((width - oldWidth) / 2, this.Controls);
            }

            // A negative value means some undocked control now lies less than 10 pixels from the
            // left of its parent. The form widens by twice that amount and the controls shift
            // right by it; for -6 the form grows by 12 and the controls move 6.
            int xLeft = GetMinLeft(this.Controls);
            if (xLeft < 0)
            {
                width = this.ClientSize.Width - xLeft * 2;
                oldWidth = this.ClientSize.Width;
                this.ClientSize = new System.Drawing.Size(width, this.ClientSize.Height);
                if (width != oldWidth)
                {
                    ChangeLocation((width - oldWidth) / 2, this.Controls);
                }
            }

            // 親にあわせて表示位置を変える
            if (Owner == null)
            {
                // Without an owner the window is centered in the primary screen's working area;
                // with one it is centered over the owner's bounds.
                int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                int width2 = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                Location = new System.Drawing.Point(
                    (width2 - this.ClientSize.Width) / 2, (height - this.ClientSize.Height) / 2);
            }
            else
            {
                var ownerHeight = Owner.Height;
                var ownerWidth = Owner.Width;
                Location = new System.Drawing.Point(
                    Owner.Location.X + (ownerWidth - this.ClientSize.Width) / 2,
                    Owner.Location.Y + (ownerHeight - this.ClientSize.Height) / 2);
            }
        }

        /// <summary>
        /// Returns the smallest (X - 10) over visible undocked controls at any depth, or 0 if none
        /// is smaller. Each X is relative to that control's own parent.
        /// </summary>
        private int GetMinLeft(Control.ControlCollection collection)
        {
            int i = 0;
            foreach (Control c in collection)
            {
                int l = GetMinLeft(c.Controls);
                if (l < i)
                {
                    i = l;
                }
                if (c.Dock == DockStyle.None && c.Visible)
                {
                    if (c.Location.X - 10 < i)
                    {
                        i = c.Location.X - 10;
                    }
                }
            }
            return i;
        }

        /// <summary>
        /// Shifts every undocked control at any depth horizontally by moveX; docked panels are left
        /// alone because docking sets their position.
        /// </summary>
        private void ChangeLocation(int moveX, Control.ControlCollection collection)
        {
            foreach (Control c in collection)
            {
                ChangeLocation(moveX, c.Controls);
                if (c.Dock == DockStyle.None)
                {
                    c.Location = new System.Drawing.Point(
                        c.Location.X + moveX, c.Location.Y);
                }
            }
        }

        /// <summary>
        /// Sets the captions, hides buttons whose caption is null or empty, and re-centers the
        /// visible ones in the slots at X 16, 168 and 320.
        /// </summary>
        private void SetButton()
        {
            // The cancel button returns Ignore here so Show can tell it apart from the close box,
            // which FormClosing turns into Abort.
            if (this.customAction == SDialogCustomAction.AbortByClose)
            {
                cancelButton.DialogResult = DialogResult.Ignore;
            }

            this.okButton.Text = this.okCaption;
            this.cancelButton.Text = this.cancelCaption;
            this.alternateButton.Text = this.alternateCaption;

            this.okButton.Visible = !string.IsNullOrEmpty(this.okCaption);
            this.cancelButton.Visible = !string.IsNullOrEmpty(this.cancelCaption);
            this.alternateButton.Visible = !string.IsNullOrEmpty(this.alternateCaption);

            // focusButton is the first visible button in the order OK, Cancel, Alternate; button2
            // is the next visible one after it; button3 is set only when all three are visible.
            Button focusButton = this.okButton.Visible ? this.okButton : this.cancelButton.Visible ? this.cancelButton : this.alternateButton.Visible ? this.alternateButton : null;
            Button button2 = focusButton != this.cancelButton && this.cancelButton.Visible ? this.cancelButton : focusButton != this.alternateButton && this.alternateButton.Visible ? this.alternateButton : null;
            Button button3 = focusButton != this.alternateButton && button2 != this.alternateButton && this.alternateButton.Visible ? this.alternateButton : null;
            // Slot positions are read before any button moves, so each placement below is based on
            // the designer layout.
            Point okLocation = this.okButton.Location;
            Point point1 = new Point(okLocation.X, this.okButton.Location.Y);
            Point cancelLocation = this.cancelButton.Location;
            Point point2 = new Point(cancelLocation.X, this.cancelButton.Location.Y);
            Point alternateLocation = this.alternateButton.Location;
            Point point3 = new Point(alternateLocation.X, this.alternateButton.Location.Y);
            if (focusButton == null)
            {
                buttonPanel.Visible = false;
            }
            else if (button2 == null)
            {
                // With one button, it takes the middle slot at X 168.
                focusButton.Location = point2;
            }
            else if (button3 == null)
            {
                // With two buttons, half the slot pitch is (168-16)/2 = 76, so they sit at 92 and
                // 244, centered as a pair. With three buttons, the positions stay as designed.
                int width = (point2.X - point1.X) / 2;
                focusButton.Location = new Point(point2.X - width, point2.Y);
                button2.Location = new Point(point3.X - width, point3.Y);
            }
            if (focusButton != null)
            {
                // The first visible button gets the initial focus, so Enter activates it.
                focusButton.Select();
            }
        }

        /// <summary>
        /// Shows the checkbox panel only for actions that read or write a saved choice;
        /// SaveSelection gets its own text and every other such action shares the second text.
        /// </summary>
        private void SetCheckBox()
        {
            switch (customAction)
            {
                case SDialogCustomAction.None:
                case SDialogCustomAction.AbortByClose:
                    this.customActionPanel.Visible = false;
                    break;
                default:
                    this.customActionPanel.Visible = true;
                    if (customAction == SDialogCustomAction.SaveSelection)
                    {
                        this.customActionCheckBox.Text = "今後、この動作で固定する";
                    }
                    else
                    {
                        this.customActionCheckBox.Text = "今後、このメッセージを表示しない";
                    }
                    break;
            }
        }

        /// <summary>
        /// Information uses the bundled image and the other icons use system icons. None hides the
        /// picture and returns before the move below.
        /// </summary>
        private void SetIcon()
        {
            if (icon == MessageBoxIcon.Information)
            {
                this.iconPictureBox.Image = Resources.icon_dialog_complete;
            }
            else if (icon == MessageBoxIcon.Question)
            {
                this.iconPictureBox.Image = SystemIcons.Question.ToBitmap();
            }
            else if (icon == MessageBoxIcon.Warning)
            {
                this.iconPictureBox.Image = SystemIcons.Warning.ToBitmap();
            }
            else if (icon == MessageBoxIcon.Error)
            {
                this.iconPictureBox.Image = SystemIcons.Error.ToBitmap();
            }
            else if (icon == MessageBoxIcon.None)
            {
                this.iconPictureBox.Visible = false;
                return;
            }
            // Places the icon 4 pixels to the left of the first line, which SetMessage has already
            // centered.
            this.iconPictureBox.Location = new System.Drawing.Point(
                this.messageLabel1.Location.X - (this.iconPictureBox.Width + 4),
                this.iconPictureBox.Location.Y);
        }

        /// <summary>
        /// Fills up to ten line labels from message; a CRLF counts as one break, and any lone CR or
        /// LF also splits.
        /// </summary>
        private void SetMessage()
        {
            string[] messages = new string[] { };
            Panel[] panels = new Panel[] {
                messagePanel1,
                messagePanel2,
                messagePanel3,
                messagePanel4,
                messagePanel5,
                messagePanel6,
                messagePanel7,
                messagePanel8,
                messagePanel9,
                messagePanel10 };
            Label[] labels = new Label[] {
                messageLabel1,
                messageLabel2,
                messageLabel3,
                messageLabel4,
                messageLabel5,
                messageLabel6,
                messageLabel7,
                messageLabel8,
                messageLabel9,
                messageLabel10 };

            // A null or empty message leaves messages empty, so all ten panels are hidden,
            // including the first, which also holds the icon.
            if (message != null && message != string.Empty)
            {
                if (args != null && args.Length > 0)
                {
                    message = string.Format(message, args);
                }

                message = message.Replace("\r\n", "\r");
                // Splitting "A\r\rB" yields three entries, so an empty line gets its own visible
                // panel with blank text.
                messages = message.Split(new char[] { '\r', '\n' });
            }
            for (int i = 0; i < labels.Length; i++)
            {
                if (i < messages.Length)
                {
                    labels[i].Text = messages[i];
                }
                else
                {
                    // Panels past the number of lines are hidden; lines past the tenth have no
                    // label and are not shown.
                    panels[i].Visible = false;
                }
            }
            for (int i = 0; i < panels.Length; i++)
            {
                if (panels[i].Visible)
                {
                    // Labels auto-size to their text, so a 39-wide label in a 482-wide panel is
                    // placed at X 221.
                    labels[i].Location = new System.Drawing.Point(
                        (panels[i].Width - labels[i].Width) / 2,
                        labels[i].Location.Y);
                }
            }
        }

        /// <summary>
        /// Converts closing results: under AbortByClose a Cancel, as raised by the close box,
        /// becomes Abort; otherwise a cancel result with the cancel button hidden becomes the
        /// result of the OK button or, failing that, the alternate button.
        /// </summary>
        private void SMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.customAction == SDialogCustomAction.AbortByClose && this.DialogResult == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                if (this.DialogResult == cancelButton.DialogResult && !this.cancelButton.Visible)
                {
                    if (this.okButton.Visible)
                    {
                        this.DialogResult = this.okButton.DialogResult;
                    }
                    else if (this.alternateButton.Visible)
                    {
                        this.DialogResult = this.alternateButton.DialogResult;
                    }
                }
            }
        }
        /// <summary>
        /// Handles Ctrl+C and Escape only for messages whose code is 256. Any exception is logged
        /// and the key still goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (msg.Msg == 256)
                {
                    if (keyData == (Keys.Control | Keys.C))
                    {
                        // Builds the copied text: LF removed, CR turned into CRLF, then a CRLF and
                        // each non-empty caption in brackets. For example, "A\rB" with OK and
                        // Cancel becomes "A\r\nB\r\n[OK][Cancel]".
                        string view = this.message;
                        view = view.Replace("\n", "");
                        view = view.Replace("\r", "\r\n");
                        view += "\r\n";
                        if (!string.IsNullOrEmpty(this.okCaption))
                        {
                            view = view + "[" + this.okCaption + "]";
                        }
                        if (!string.IsNullOrEmpty(this.cancelCaption))
                        {
                            view = view + "[" + this.cancelCaption + "]";
                        }
                        if (!string.IsNullOrEmpty(this.alternateCaption))
                        {
                            view = view + "[" + this.alternateCaption + "]";
                        }
                        Clipboard.SetText(view);
                    }
                    else if (keyData == (Keys.Escape))
                    {
                        // Setting DialogResult closes the modal form. Returning true keeps Escape
                        // from going further, so it yields Abort under AbortByClose and Cancel
                        // otherwise.
                        if (this.customAction == SDialogCustomAction.AbortByClose)
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                        }
                        else
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("キーダウン処理で例外発生",e);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


#region Windows フォーム デザイナが生成したコード

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The ten message panels are docked to the top in sequence with the checkbox panel and the
        /// button panel. Their designer locations put messagePanel1 at the top and buttonPanel at
        /// the bottom, and a hidden panel takes no space.
        /// </summary>
        private System.Windows.Forms.Panel messagePanel1;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel customActionPanel;
        /// <summary>
        /// Read by Show after the dialog closes to decide whether to save the answer.
        /// </summary>
        private LansaNo.Briterel.Common.Windows.Forms.SCheckBox customActionCheckBox;
        private System.Windows.Forms.Panel messagePanel10;
        private System.Windows.Forms.Label messageLabel10;
        private System.Windows.Forms.Panel messagePanel9;
        private System.Windows.Forms.Label messageLabel9;
        private System.Windows.Forms.Panel messagePanel8;
        private System.Windows.Forms.Label messageLabel8;
        private System.Windows.Forms.Panel messagePanel7;
        private System.Windows.Forms.Label messageLabel7;
        private System.Windows.Forms.Panel messagePanel6;
        private System.Windows.Forms.Label messageLabel6;
        private System.Windows.Forms.Panel messagePanel5;
        private System.Windows.Forms.Label messageLabel5;
        private System.Windows.Forms.Panel messagePanel4;
        private System.Windows.Forms.Label messageLabel4;
        private System.Windows.Forms.Panel messagePanel3;
        private System.Windows.Forms.Label messageLabel3;
        private System.Windows.Forms.Panel messagePanel2;
        private System.Windows.Forms.Label messageLabel2;
        private System.Windows.Forms.Label messageLabel1;
        private System.Windows.Forms.PictureBox iconPictureBox;
        /// <summary>
        /// Designer DialogResults: OK for okButton, Cancel for cancelButton (Ignore under
        /// AbortByClose) and Retry for alternateButton, which Show reports as Alternate.
        /// </summary>
        private SButton okButton;
        private SButton cancelButton;
        private SButton alternateButton;
        /// <summary>
        /// Builds the full designer layout, with all ten lines, three buttons and the checkbox
        /// present; SMessageBox_Load then hides and moves parts of it for each call.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SMessageBox));
            this.messagePanel1 = new System.Windows.Forms.Panel();
            this.messageLabel1 = new System.Windows.Forms.Label();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.messagePanel2 = new System.Windows.Forms.Panel();
            this.messageLabel2 = new System.Windows.Forms.Label();
            this.messagePanel3 = new System.Windows.Forms.Panel();
            this.messageLabel3 = new System.Windows.Forms.Label();
            this.messagePanel4 = new System.Windows.Forms.Panel();
            this.messageLabel4 = new System.Windows.Forms.Label();
            this.messagePanel5 = new System.Windows.Forms.Panel();
            this.messageLabel5 = new System.Windows.Forms.Label();
            this.messagePanel6 = new System.Windows.Forms.Panel();
            this.messageLabel6 = new System.Windows.Forms.Label();
            this.messagePanel7 = new System.Windows.Forms.Panel();
            this.messageLabel7 = new System.Windows.Forms.Label();
            this.messagePanel8 = new System.Windows.Forms.Panel();
            this.messageLabel8 = new System.Windows.Forms.Label();
            this.messagePanel9 = new System.Windows.Forms.Panel();
            this.messageLabel9 = new System.Windows.Forms.Label();
            this.messagePanel10 = new System.Windows.Forms.Panel();
            this.messageLabel10 = new System.Windows.Forms.Label();
            this.customActionPanel = new System.Windows.Forms.Panel();
            this.customActionCheckBox = new SCheckBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.alternateButton = new SButton();
            this.cancelButton = new SButton();
            this.okButton = new SButton();
            this.ClientAreaPanel.SuspendLayout();
            this.messagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.messagePanel2.SuspendLayout();
            this.messagePanel3.SuspendLayout();
            this.messagePanel4.SuspendLayout();
            this.messagePanel5.SuspendLayout();
            this.messagePanel6.SuspendLayout();
            this.messagePanel7.SuspendLayout();
            this.messagePanel8.SuspendLayout();
            this.messagePanel9.SuspendLayout();
            this.messagePanel10.SuspendLayout();
            this.customActionPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // ClientAreaPanel
            //
            this.ClientAreaPanel.Controls.Add(this.buttonPanel);
            this.ClientAreaPanel.Controls.Add(this.customActionPanel);
            this.ClientAreaPanel.Controls.Add(this.messagePanel10);
            this.ClientAreaPanel.Controls.Add(this.messagePanel9);
            this.ClientAreaPanel.Controls.Add(this.messagePanel8);
            this.ClientAreaPanel.Controls.Add(this.messagePanel7);
            this.ClientAreaPanel.Controls.Add(this.messagePanel6);
            this.ClientAreaPanel.Controls.Add(this.messagePanel5);
            this.ClientAreaPanel.Controls.Add(this.messagePanel4);
            this.ClientAreaPanel.Controls.Add(this.messagePanel3);
            this.ClientAreaPanel.Controls.Add(this.messagePanel2);
            this.ClientAreaPanel.Controls.Add(this.messagePanel1);
            this.ClientAreaPanel.Size = new System.Drawing.Size(482, 609);
            //
            // messagePanel1
            //
            this.messagePanel1.Controls.Add(this.messageLabel1);
            this.messagePanel1.Controls.Add(this.iconPictureBox);
            this.messagePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel1.Location = new System.Drawing.Point(0, 0);
            this.messagePanel1.Name = "messagePanel1";
            this.messagePanel1.Size = new System.Drawing.Size(482, 42);
            this.messagePanel1.TabIndex = 0;
            //
            // messageLabel1
            //
            this.messageLabel1.AutoSize = true;
            this.messageLabel1.Location = new System.Drawing.Point(198, 22);
            this.messageLabel1.Name = "messageLabel1";
            this.messageLabel1.Size = new System.Drawing.Size(39, 18);
            this.messageLabel1.TabIndex = 1;
            this.messageLabel1.Text = "1行目";
            //
            // iconPictureBox
            //
            this.iconPictureBox.Image = global::LansaNo.Briterel.Common.Properties.Resources.icon_dialog_complete;
            this.iconPictureBox.Location = new System.Drawing.Point(44, 6);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            //
            // messagePanel2
            //
            this.messagePanel2.Controls.Add(this.messageLabel2);
            this.messagePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel2.Location = new System.Drawing.Point(0, 42);
            this.messagePanel2.Name = "messagePanel2";
            this.messagePanel2.Size = new System.Drawing.Size(482, 30);
            this.messagePanel2.TabIndex = 1;
            //
            // messageLabel2
            //
            this.messageLabel2.AutoSize = true;
            this.messageLabel2.Location = new System.Drawing.Point(198, 10);
            this.messageLabel2.Name = "messageLabel2";
            this.messageLabel2.Size = new System.Drawing.Size(39, 18);
            this.messageLabel2.TabIndex = 1;
            this.messageLabel2.Text = "2行目";
            //
            // messagePanel3
            //
            this.messagePanel3.Controls.Add(this.messageLabel3);
            this.messagePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel3.Location = new System.Drawing.Point(0, 72);
            this.messagePanel3.Name = "messagePanel3";
            this.messagePanel3.Size = new System.Drawing.Size(482, 30);
            this.messagePanel3.TabIndex = 2;
            //
            // messageLabel3
            //
            this.messageLabel3.AutoSize = true;
            this.messageLabel3.Location = new System.Drawing.Point(198, 10);
            this.messageLabel3.Name = "messageLabel3";
            this.messageLabel3.Size = new System.Drawing.Size(39, 18);
            this.messageLabel3.TabIndex = 1;
            this.messageLabel3.Text = "3行目";
            //
            // messagePanel4
            //
            this.messagePanel4.Controls.Add(this.messageLabel4);
            this.messagePanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel4.Location = new System.Drawing.Point(0, 102);
            this.messagePanel4.Name = "messagePanel4";
            this.messagePanel4.Size = new System.Drawing.Size(482, 30);
            this.messagePanel4.TabIndex = 3;
            //
            // messageLabel4
            //
            this.messageLabel4.AutoSize = true;
            this.messageLabel4.Location = new System.Drawing.Point(198, 10);
            this.messageLabel4.Name = "messageLabel4";
            this.messageLabel4.Size = new System.Drawing.Size(39, 18);
            this.messageLabel4.TabIndex = 1;
            this.messageLabel4.Text = "4行目";
            //
            // messagePanel5
            //
            this.messagePanel5.Controls.Add(this.messageLabel5);
            this.messagePanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel5.Location = new System.Drawing.Point(0, 132);
            this.messagePanel5.Name = "messagePanel5";
            this.messagePanel5.Size = new System.Drawing.Size(482, 30);
            this.messagePanel5.TabIndex = 4;
            //
            // messageLabel5
            //
            this.messageLabel5.AutoSize = true;
            this.messageLabel5.Location = new System.Drawing.Point(198, 10);
            this.messageLabel5.Name = "messageLabel5";
            this.messageLabel5.Size = new System.Drawing.Size(39, 18);
            this.messageLabel5.TabIndex = 1;
            this.messageLabel5.Text = "5行目";
            //
            // messagePanel6
            //
            this.messagePanel6.Controls.Add(this.messageLabel6);
            this.messagePanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel6.Location = new System.Drawing.Point(0, 162);
            this.messagePanel6.Name = "messagePanel6";
            this.messagePanel6.Size = new System.Drawing.Size(482, 30);
            this.messagePanel6.TabIndex = 5;
            //
            // messageLabel6
            //
            this.messageLabel6.AutoSize = true;
            this.messageLabel6.Location = new System.Drawing.Point(198, 10);
            this.messageLabel6.Name = "messageLabel6";
            this.messageLabel6.Size = new System.Drawing.Size(39, 18);
            this.messageLabel6.TabIndex = 1;
            this.messageLabel6.Text = "6行目";
            //
            // messagePanel7
            //
            this.messagePanel7.Controls.Add(this.messageLabel7);
            this.messagePanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel7.Location = new System.Drawing.Point(0, 192);
            this.messagePanel7.Name = "messagePanel7";
            this.messagePanel7.Size = new System.Drawing.Size(482, 30);
            this.messagePanel7.TabIndex = 6;
            //
            // messageLabel7
            //
            this.messageLabel7.AutoSize = true;
            this.messageLabel7.Location = new System.Drawing.Point(198, 10);
            this.messageLabel7.Name = "messageLabel7";
            this.messageLabel7.Size = new System.Drawing.Size(39, 18);
            this.messageLabel7.TabIndex = 1;
            this.messageLabel7.Text = "7行目";
            //
            // messagePanel8
            //
            this.messagePanel8.Controls.Add(this.messageLabel8);
            this.messagePanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel8.Location = new System.Drawing.Point(0, 222);
            this.messagePanel8.Name = "messagePanel8";
            this.messagePanel8.Size = new System.Drawing.Size(482, 30);
            this.messagePanel8.TabIndex = 7;
            //
            // messageLabel8
            //
            this.messageLabel8.AutoSize = true;
            this.messageLabel8.Location = new System.Drawing.Point(198, 10);
            this.messageLabel8.Name = "messageLabel8";
            this.messageLabel8.Size = new System.Drawing.Size(39, 18);
            this.messageLabel8.TabIndex = 1;
            this.messageLabel8.Text = "8行目";
            //
            // messagePanel9
            //
            this.messagePanel9.Controls.Add(this.messageLabel9);
            this.messagePanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel9.Location = new System.Drawing.Point(0, 252);
            this.messagePanel9.Name = "messagePanel9";
            this.messagePanel9.Size = new System.Drawing.Size(482, 30);
            this.messagePanel9.TabIndex = 8;
            //
            // messageLabel9
            //
            this.messageLabel9.AutoSize = true;
            this.messageLabel9.Location = new System.Drawing.Point(198, 10);
            this.messageLabel9.Name = "messageLabel9";
            this.messageLabel9.Size = new System.Drawing.Size(39, 18);
            this.messageLabel9.TabIndex = 1;
            this.messageLabel9.Text = "9行目";
            //
            // messagePanel10
            //
            this.messagePanel10.Controls.Add(this.messageLabel10);
            this.messagePanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel10.Location = new System.Drawing.Point(0, 282);
            this.messagePanel10.Name = "messagePanel10";
            this.messagePanel10.Size = new System.Drawing.Size(482, 30);
            this.messagePanel10.TabIndex = 9;
            //
            // messageLabel10
            //
            this.messageLabel10.AutoSize = true;
            this.messageLabel10.Location = new System.Drawing.Point(198, 10);
            this.messageLabel10.Name = "messageLabel10";
            this.messageLabel10.Size = new System.Drawing.Size(46, 18);
            this.messageLabel10.TabIndex = 1;
            this.messageLabel10.Text = "10行目";
            //
            // customActionPanel
            //
            this.customActionPanel.Controls.Add(this.customActionCheckBox);
            this.customActionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.customActionPanel.Location = new System.Drawing.Point(0, 312);
            this.customActionPanel.Name = "customActionPanel";
            this.customActionPanel.Size = new System.Drawing.Size(482, 40);
            this.customActionPanel.TabIndex = 10;
            //
            // customActionCheckBox
            //
            this.customActionCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.customActionCheckBox.Location = new System.Drawing.Point(133, 11);
            this.customActionCheckBox.Name = "customActionCheckBox";
            this.customActionCheckBox.Size = new System.Drawing.Size(275, 22);
            this.customActionCheckBox.TabIndex = 0;
            this.customActionCheckBox.TabStop = false;
            this.customActionCheckBox.Text = "今後、この動作で固定する";
            this.customActionCheckBox.UseVisualStyleBackColor = true;
            //
            // buttonPanel
            //
            this.buttonPanel.Controls.Add(this.alternateButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPanel.Location = new System.Drawing.Point(0, 352);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(482, 64);
            this.buttonPanel.TabIndex = 11;
            //
            // alternateButton
            //
            this.alternateButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.alternateButton.ImageIndex = 0;
            this.alternateButton.Location = new System.Drawing.Point(320, 10);
            this.alternateButton.MouseDownImage = null;
            this.alternateButton.MouseOverImage = null;
            this.alternateButton.Name = "alternateButton";
            this.alternateButton.Size = new System.Drawing.Size(150, 40);
            this.alternateButton.TabIndex = 2;
            this.alternateButton.Text = "Alternate";
            this.alternateButton.UseVisualStyleBackColor = true;
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new System.Drawing.Point(168, 10);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(150, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // okButton
            //
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new System.Drawing.Point(16, 10);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(150, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            //
            // SMessageBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(488, 638);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMessageBox";
            this.Resizable = false;
            this.SaveWindowState = false;
            this.ShowIconOnCaptionBar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMessageBox_FormClosing);
            this.Load += new System.EventHandler(this.SMessageBox_Load);
            this.ClientAreaPanel.ResumeLayout(false);
            this.messagePanel1.ResumeLayout(false);
            this.messagePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.messagePanel2.ResumeLayout(false);
            this.messagePanel2.PerformLayout();
            this.messagePanel3.ResumeLayout(false);
            this.messagePanel3.PerformLayout();
            this.messagePanel4.ResumeLayout(false);
            this.messagePanel4.PerformLayout();
            this.messagePanel5.ResumeLayout(false);
            this.messagePanel5.PerformLayout();
            this.messagePanel6.ResumeLayout(false);
            this.messagePanel6.PerformLayout();
            this.messagePanel7.ResumeLayout(false);
            this.messagePanel7.PerformLayout();
            this.messagePanel8.ResumeLayout(false);
            this.messagePanel8.PerformLayout();
            this.messagePanel9.ResumeLayout(false);
            this.messagePanel9.PerformLayout();
            this.messagePanel10.ResumeLayout(false);
            this.messagePanel10.PerformLayout();
            this.customActionPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
#endregion
    }
}
