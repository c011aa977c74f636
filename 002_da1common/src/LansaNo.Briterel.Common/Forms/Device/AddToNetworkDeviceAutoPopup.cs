/*
 * Searches the network for devices and saves the one the user picks into the system database.
 * Loading the dialog clicks the retry button, which starts a background worker that runs nine
 * one-second passes. It sends a broadcast search on every third pass and fetches the results on
 * every pass. Each result list is reported to the UI thread, where it replaces the grid's data,
 * and the OK button is enabled only while the grid has a current row. Closing the form while a
 * search runs is held back until the worker stops.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.NameCard;
using LansaNo.Briterel.Common.Model.Remoting;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;
using LansaNo.Briterel.Common.Properties;
using System.Threading;

namespace LansaNo.Briterel.Common.Forms.Device
{
    public partial class AddToNetworkDeviceAutoPopup : BaseDialog
    {
        /// <summary>
        /// 名刺情報
        /// </summary>
        private NameCardDatabaseModel nameCardModel = null;

        /// <summary>
        /// 名刺情報
        /// </summary>
        public NameCardDatabaseModel NameCardModel
        {
            get { return nameCardModel; }
            set { nameCardModel = value; }
        }

        #region コンストラクタ

        public AddToNetworkDeviceAutoPopup()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Simulates a click on the retry button, so the first search starts through the same path
        /// as a manual retry.
        /// </summary>
        private void AddToNetworkDevicePopup_Load(object sender, EventArgs e)
        {
            try
            {
                retrySearchButton.PerformClick();
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The OK button is enabled only while Current is non-null, so in normal use this
                // cast yields the selected row's data.
                DeviceManagementData selectedData = this.deviceDataBindingSource.Current as DeviceManagementData;
                // Looks up an existing record by serial number. The code then either inserts the
                // found device as new or updates the stored record.
                DeviceManagementData data = SystemDatabaseModel.Instance.GetDeviceManagement(selectedData.SerialNumber);

                if (data == null)
                {
                    SystemDatabaseModel.Instance.InsertDeviceManagementData(selectedData);
                }
                else
                {
                    // An existing record keeps its stored fields; only the static IP and port are
                    // copied over from the search result.
                    data.StaticIp = selectedData.StaticIp;
                    data.StaticPortNumber = selectedData.StaticPortNumber;
                    SystemDatabaseModel.Instance.UpdateDeviceManagementData(data);
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void addManualButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides this dialog while the manual popup is open. The dialog closes if the popup
                // returns OK and is shown again otherwise.
                this.Visible = false;
                using (AddToNetworkDeviceManualPopup popup = new AddToNetworkDeviceManualPopup())
                {
                    DialogResult result = popup.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else
                    {
                        this.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Makes the dialog visible again so an error during the manual popup does not
                // leave it hidden.
                this.Visible = true;

                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void retrySearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                // RunWorkerAsync throws if the worker is already running, so a repeated click
                // during a search is ignored.
                if (this.backgroundWorker.IsBusy == false)
                {
                    this.backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void deviceDataBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                this.okButton.Enabled = !(this.deviceDataBindingSource.Current == null);
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Broadcasts on passes 0, 3 and 6, so one search runs as three requests, each followed
            // by three one-second polls of the results.
            for (int i = 0; i < 9; i++)
            {
                if (i % 3 == 0)
                {
                    BriterelIpcClient.BroadcastSearchRequest();
                }

                List<DeviceManagementData> result = BriterelIpcClient.GetUdpBroadcastResult();
                // The result list is passed as UserState and applied to the grid in
                // ProgressChanged; the percentage is unused and stays at 0.
                this.backgroundWorker.ReportProgress(0, result);

                Thread.Sleep(1000);

                // Cancellation is checked only after the sleep, so a close request can wait about
                // a second plus the time of the IPC calls.
                if (this.backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                List<DeviceManagementData> result = e.UserState as List<DeviceManagementData>;
                // A missing result becomes an empty list, so the grid is cleared and no stale
                // devices stay listed.
                if (result == null)
                {
                    result = new List<DeviceManagementData>();
                }

                // Replaces the whole list on every pass, so the grid shows only the latest
                // snapshot from the broadcast results.
                this.deviceDataBindingSource.DataSource = result;
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Only a cancelled run closes the dialog. A run that ends after nine passes leaves
                // the last results listed, and retry can start another search.
                if (e.Cancelled)
                {
                    // The worker is no longer busy at this point, so FormClosing lets this close
                    // go through.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // 想定外のエラー
                Logger.Error("想定外のエラー", ex);
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #region 終了処理
        private void AddToNetworkDevicePopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is cancelled while the worker runs. CancelAsync makes the worker stop at
                // its next check, and RunWorkerCompleted then calls Close again.
                if(this.backgroundWorker.IsBusy)
                {
                    this.backgroundWorker.CancelAsync();
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessagePopup.ErrorRaiseException(this, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
