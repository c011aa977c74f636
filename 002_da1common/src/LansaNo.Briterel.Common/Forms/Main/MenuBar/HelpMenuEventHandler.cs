/*
 * Binds the main form's Help menu to handlers for help, update checks, the About box, tutorials
 * and a hidden log export. A single HtmlHelpPopup is created in the constructor, reused by every
 * ShowHelp call and released in Dispose. Each time the menu opens, all items are enabled, and the
 * log-export entry and its separator are shown only while Shift alone is held. The log export
 * gathers the daemon and application logs into one Shift_JIS file. It can then open the file's
 * folder in Explorer, preferring to start Explorer under the login user's account.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Forms.Application;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util.Daemon;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Main.MenuBar
{
    /// <summary>
    /// 　メインフォームのメニューバー処理.
    /// </summary>
    public class HelpMenuEventHandler : BaseEventHandler
    {
        /// <summary>
        /// Created once in the constructor and reused by every ShowHelp call, so repeated requests
        /// show the same window rather than a new one. It is disposed and set to null in Dispose.
        /// </summary>
        HtmlHelpPopup helpPopup;

        ToolStripMenuItem helpToolStripMenuItem;

        ToolStripMenuItem showHelpToolStripMenuItem;

        ToolStripMenuItem confirmSoftwareUpdateToolStripMenuItem;

        ToolStripMenuItem aboutApplicationToolStripMenuItem;

        ToolStripMenuItem tutorialToolStripMenuItem;

        ToolStripMenuItem caracalTutorialToolStripMenuItem;

        ToolStripMenuItem briterelTutorialToolStripMenuItem;

        public HelpMenuEventHandler(MainForm mainForm) : base(mainForm)
        {
            helpPopup = new HtmlHelpPopup();

            helpToolStripMenuItem = mainForm.helpToolStripMenuItem;
            showHelpToolStripMenuItem = mainForm.showHelpToolStripMenuItem;
            confirmSoftwareUpdateToolStripMenuItem = mainForm.confirmSoftwareUpdateToolStripMenuItem;
            aboutApplicationToolStripMenuItem = mainForm.aboutApplicationToolStripMenuItem;

            tutorialToolStripMenuItem = mainForm.tutorialToolStripMenuItem;
            caracalTutorialToolStripMenuItem = mainForm.caracalTutorialToolStripMenuItem;
            briterelTutorialToolStripMenuItem = mainForm.briterelTutorialToolStripMenuItem;

            helpToolStripMenuItem.DropDownOpening += new EventHandler(helpToolStripMenuItem_DropDownOpening);
            showHelpToolStripMenuItem.Click += new EventHandler(showHelpToolStripMenuItem_Click);
            confirmSoftwareUpdateToolStripMenuItem.Click += new EventHandler(confirmSoftwareUpdateToolStripMenuItem_Click);
            aboutApplicationToolStripMenuItem.Click += new EventHandler(aboutApplicationToolStripMenuItem_Click);

            caracalTutorialToolStripMenuItem.Click += new EventHandler(caracalTutorialToolStripMenuItem_Click);
            briterelTutorialToolStripMenuItem.Click += new EventHandler(briterelTutorialToolStripMenuItem_Click);
            mainForm.caracalLanUsageToolStripMenuItem.Click += new EventHandler(caracalLanUsageTutorialToolStripMenuItem_Click);
            mainForm.exportLogToolStripMenuItem.Click += new EventHandler(exportLogToolStripMenuItem_Click);
        }

        /// <summary>
        /// 　破棄処理.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // The null check and reset mean a second Dispose call skips the popup instead of
            // disposing it again.
            if (helpPopup != null)
            {
                helpPopup.Dispose();
                helpPopup = null;
            }
        }

        /// <summary>
        /// 　メニューをオープンしようとしているイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // すべてのメニューを有効にする
                showHelpToolStripMenuItem.Enabled = true;
                confirmSoftwareUpdateToolStripMenuItem.Enabled = true;
                aboutApplicationToolStripMenuItem.Enabled = true;
                tutorialToolStripMenuItem.Enabled = true;
                caracalTutorialToolStripMenuItem.Enabled = true;
                briterelTutorialToolStripMenuItem.Enabled = true;
                mainForm.caracalLanUsageToolStripMenuItem.Enabled = true;

                // Shiftキー押してたら隠し機能を有効
                if (Control.ModifierKeys == Keys.Shift)
                {
                    // ModifierKeys is compared with equality, so only Shift by itself matches.
                    // Ctrl+Shift, for example, leaves the hidden items hidden.
                    mainForm.hiddenToolStripSeparator.Visible = true;
                    mainForm.exportLogToolStripMenuItem.Visible = true;
                }
                else
                {
                    // The visibility is reset on every opening, so items revealed with Shift
                    // disappear the next time the menu opens without it.
                    mainForm.hiddenToolStripSeparator.Visible = false;
                    mainForm.exportLogToolStripMenuItem.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　ヘルプイベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void showHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShowHelp();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Sets the popup's Fragment before showing it; the default null passes no fragment. Show,
        /// Visible and Activate are all applied, so an already open popup is also brought to the
        /// front. Errors are reported here rather than thrown to the caller.
        /// </summary>
        public void ShowHelp(string fragment = null)
        {
            try
            {
                helpPopup.Fragment = fragment;
                helpPopup.Show();
                helpPopup.Visible = true;
                helpPopup.Activate();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　ソフトウェア更新確認イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void confirmSoftwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController controller = new ApplicationController(mainForm);
                // The check runs in VersionCheckMode.Manual when started from this menu item.
                controller.ConfirmSoftwareUpdate(VersionCheckMode.Manual);
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 　[このソフトウェアについて]イベントハンドラ.
        /// </summary>
        /// <param name="sender">イベントソース.</param>
        /// <param name="e">イベント詳細データ.</param>
        private void aboutApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController controller = new ApplicationController(mainForm);
                controller.AboutApplication();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// Each tutorial handler builds a new ApplicationController for the click and forwards to
        /// the matching tutorial method.
        /// </summary>
        private void caracalTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController controller = new ApplicationController(mainForm);
                controller.CaracalTutorial();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        private void briterelTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController controller = new ApplicationController(mainForm);
                controller.BriterelTutorial();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
        private void caracalLanUsageTutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController controller = new ApplicationController(mainForm);
                controller.CaracalLanUsageTutorial();
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
        private void exportLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog selectFileDialog = new SaveFileDialog())
                {
                    // These defaults prefill the dialog with da-1.log and a log-only filter.
                    // RestoreDirectory keeps the process's current directory unchanged after the
                    // dialog closes.
                    selectFileDialog.FileName = "da-1.log";
                    selectFileDialog.DefaultExt = "log";
                    selectFileDialog.Filter = "ログファイル|*.log";
                    selectFileDialog.RestoreDirectory = true;
                    selectFileDialog.Title = "ログを保存";

                    // Cancelling the dialog returns before any file is created.
                    if (selectFileDialog.ShowDialog() != DialogResult.OK)
                        return;

                    // ログファイル出力
                    using (StreamWriter textWriter = new StreamWriter(selectFileDialog.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                    {
                        textWriter.WriteLine("-------------------------------------------------------------------------------");
                        textWriter.WriteLine("【DA-1 - 常駐ログ】");

                        // The folder is built from the user profile plus AppData, Roaming and the
                        // application's own subfolders. The same path is rebuilt below for the
                        // application logs.
                        string appDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                        appDir = Path.Combine(appDir, "AppData");
                        appDir = Path.Combine(appDir, "Roaming");
                        appDir = Path.Combine(appDir, "LANSANO");
                        appDir = Path.Combine(appDir, "DA-1");
                        string daemonLogBackupPath = Path.Combine(appDir, "daemon.log.backup");
                        string daemonLogPath = Path.Combine(appDir, "daemon.log");
                        if (File.Exists(daemonLogBackupPath))
                        {
                            // A log that exists but cannot be read is skipped silently, so one
                            // locked file does not abort the export. The section header is written
                            // regardless.
                            try
                            {
                                textWriter.WriteLine(File.ReadAllText(daemonLogBackupPath));
                            }
                            catch { }
                        }
                        if (File.Exists(daemonLogPath))
                        {
                            try
                            {
                                textWriter.WriteLine(File.ReadAllText(daemonLogPath));
                            }
                            catch { }
                        }
                        textWriter.WriteLine("-------------------------------------------------------------------------------");
                        textWriter.WriteLine("【DA-1 - アプリログ】");

                        appDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                        appDir = Path.Combine(appDir, "AppData");
                        appDir = Path.Combine(appDir, "Roaming");
                        appDir = Path.Combine(appDir, "LANSANO");
                        appDir = Path.Combine(appDir, "DA-1");
                        string logBackupPath = Path.Combine(appDir, "system.log.backup");
                        string logPath = Path.Combine(appDir, "system.log");
                        if (File.Exists(logBackupPath))
                        {
                            try
                            {
                                textWriter.WriteLine(File.ReadAllText(logBackupPath));
                            }
                            catch { }
                        }
                        if (File.Exists(logPath))
                        {
                            try
                            {
                                textWriter.WriteLine(File.ReadAllText(logPath));
                            }
                            catch { }
                        }
                        textWriter.WriteLine("-------------------------------------------------------------------------------");
                    }
                    // The completion popup's Alternate result is the button that opens the saved
                    // file's folder. Any other result just ends the export.
                    SDialogResult answer = MessagePopup.InfoCompleteDataExport(mainForm);

                    // [保存したファイルを表示する]をクリックした時
                    if (answer == SDialogResult.Alternate)
                    {
                        string path = Path.GetDirectoryName(selectFileDialog.FileName);
                        string execFile = "explorer.exe";
                        // The folder path is quoted so that a path containing spaces reaches
                        // Explorer as one argument.
                        string execFileArgs = "\"" + path + "\"";
                        // When the process was not started by the login user, Explorer is first
                        // launched through RunAsLoginUser with the combined command line. Only if
                        // that returns false does it fall back to Process.Start under the current
                        // account.
                        if (!DaemonUtil.IsRunByLoginUser())
                        {
                            Logger.Info("ログインユーザーによって起動されていません。");
                            Logger.Info("ログインユーザーアカウントでの起動を試行します。");
                            if (DaemonUtil.RunAsLoginUser(execFile + " " + execFileArgs))
                            {
                                Logger.Info("ログインユーザーアカウントでの起動に成功しました。");
                            }
                            else
                            {
                                Logger.Warn("ログインユーザーアカウントでの起動に失敗しました。");
                                Logger.Info("常駐ソフトの起動アカウントでエクスプローラを起動します。");
                                System.Diagnostics.Process.Start(execFile, execFileArgs);
                            }
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(execFile, execFileArgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
    }
}
