using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
    partial class AddToNetworkDeviceAutoPopup
    {
        private IContainer components = null;

        private SButton okButton;
        private SButton cancelButton;
        private BindingSource deviceDataBindingSource;
        private SDataGridView networkDeviceDataGridView;
        private SDataGridViewScrollPanel dataGridViewScrollPanel;
        private SButton addManualButton;
        private ToolTip toolTip;
        private SButton retrySearchButton;
        private BackgroundWorker backgroundWorker;
        private DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ipAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deviceNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn formattedIpAddressDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn checkedColumn;
        private DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn firmwareVersionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn checkedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn deviceIdNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameCardCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rootPathDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn registerdDataGridViewCheckBoxColumn;
        private DataGridViewImageColumn iconImageDataGridViewImageColumn;
        private DataGridViewCheckBoxColumn hasImportDataDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn authenticatedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn staticIpDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn staticPortNumberDataGridViewTextBoxColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.networkDeviceDataGridView = new SDataGridView();
            this.deviceDataBindingSource = new BindingSource(this.components);
            this.okButton = new SButton();
            this.cancelButton = new SButton();
            this.dataGridViewScrollPanel = new SDataGridViewScrollPanel();
            this.addManualButton = new SButton();
            this.toolTip = new ToolTip(this.components);
            this.retrySearchButton = new SButton();
            this.backgroundWorker = new BackgroundWorker();
            this.serialNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ipAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.deviceNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.formattedIpAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.checkedColumn = new DataGridViewCheckBoxColumn();
            this.deviceIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.passwordDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.firmwareVersionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.checkedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.deviceIdNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nameCardCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.rootPathDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.registerdDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.iconImageDataGridViewImageColumn = new DataGridViewImageColumn();
            this.hasImportDataDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.authenticatedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.staticIpDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.staticPortNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.bottomPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.ClientAreaPanel.SuspendLayout();
            ((ISupportInitialize)(this.networkDeviceDataGridView)).BeginInit();
            ((ISupportInitialize)(this.deviceDataBindingSource)).BeginInit();
            this.dataGridViewScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.addManualButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Location = new Point(0, 256);
            this.bottomPanel.Size = new Size(488, 50);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.dataGridViewScrollPanel);
            this.centerPanel.Size = new Size(488, 206);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.retrySearchButton);
            this.topPanel.Size = new Size(488, 50);
            // 
            // ClientAreaPanel
            // 
            this.ClientAreaPanel.Size = new Size(488, 306);
            // 
            // networkDeviceDataGridView
            // 
            this.networkDeviceDataGridView.AllowUserToResizeColumns = false;
            this.networkDeviceDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.networkDeviceDataGridView.AutoGenerateColumns = false;
            this.networkDeviceDataGridView.BorderStyle = BorderStyle.None;
            this.networkDeviceDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(200, 200, 200);
            headerCellStyle.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            headerCellStyle.SelectionForeColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.networkDeviceDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.networkDeviceDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.serialNumberDataGridViewTextBoxColumn,
            this.ipAddressDataGridViewTextBoxColumn,
            this.deviceNameDataGridViewTextBoxColumn,
            this.formattedIpAddressDataGridViewTextBoxColumn,
            this.checkedColumn,
            this.deviceIdDataGridViewTextBoxColumn,
            this.passwordDataGridViewTextBoxColumn,
            this.firmwareVersionDataGridViewTextBoxColumn,
            this.checkedDataGridViewCheckBoxColumn,
            this.deviceIdNameDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.statusNameDataGridViewTextBoxColumn,
            this.nameCardCountDataGridViewTextBoxColumn,
            this.rootPathDataGridViewTextBoxColumn,
            this.registerdDataGridViewCheckBoxColumn,
            this.iconImageDataGridViewImageColumn,
            this.hasImportDataDataGridViewCheckBoxColumn,
            this.authenticatedDataGridViewCheckBoxColumn,
            this.staticIpDataGridViewTextBoxColumn,
            this.staticPortNumberDataGridViewTextBoxColumn});
            this.networkDeviceDataGridView.DataSource = this.deviceDataBindingSource;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(48, 48, 48);
            defaultCellStyle.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = Color.White;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(96, 96, 96);
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.networkDeviceDataGridView.DefaultCellStyle = defaultCellStyle;
            this.networkDeviceDataGridView.IsBusy = false;
            this.networkDeviceDataGridView.Location = new Point(0, 0);
            this.networkDeviceDataGridView.Name = "networkDeviceDataGridView";
            this.networkDeviceDataGridView.RowTemplate.Height = 25;
            this.networkDeviceDataGridView.ScrollBars = ScrollBars.None;
            this.networkDeviceDataGridView.Size = new Size(456, 194);
            this.networkDeviceDataGridView.TabIndex = 0;
            // 
            // deviceDataBindingSource
            // 
            this.deviceDataBindingSource.DataSource = typeof(DeviceManagementData);
            this.deviceDataBindingSource.CurrentChanged += new System.EventHandler(this.deviceDataBindingSource_CurrentChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.ImageIndex = 0;
            this.okButton.Location = new Point(202, 5);
            this.okButton.MouseDownImage = null;
            this.okButton.MouseOverImage = null;
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(130, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "O\u3000K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ImageIndex = 0;
            this.cancelButton.Location = new Point(338, 5);
            this.cancelButton.MouseDownImage = null;
            this.cancelButton.MouseOverImage = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(130, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // dataGridViewScrollPanel
            // 
            this.dataGridViewScrollPanel.BorderStyle = BorderStyle.FixedSingle;
            this.dataGridViewScrollPanel.Controls.Add(this.networkDeviceDataGridView);
            this.dataGridViewScrollPanel.DataGridView = this.networkDeviceDataGridView;
            this.dataGridViewScrollPanel.Dock = DockStyle.Fill;
            this.dataGridViewScrollPanel.Location = new Point(20, 5);
            this.dataGridViewScrollPanel.Margin = new Padding(0);
            this.dataGridViewScrollPanel.Name = "dataGridViewScrollPanel";
            this.dataGridViewScrollPanel.Size = new Size(448, 196);
            this.dataGridViewScrollPanel.TabIndex = 1;
            // 
            // addManualButton
            // 
            this.addManualButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.addManualButton.DialogResult = DialogResult.Abort;
            this.addManualButton.ImageIndex = 0;
            this.addManualButton.Location = new Point(17, 5);
            this.addManualButton.MouseDownImage = null;
            this.addManualButton.MouseOverImage = null;
            this.addManualButton.Name = "addManualButton";
            this.addManualButton.Size = new Size(130, 40);
            this.addManualButton.TabIndex = 2;
            this.addManualButton.Text = "手動で追加";
            this.addManualButton.UseVisualStyleBackColor = true;
            this.addManualButton.Click += new System.EventHandler(this.addManualButton_Click);
            // 
            // retrySearchButton
            // 
            this.retrySearchButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.retrySearchButton.Image = Resources.sw_networksearch_normal;
            this.retrySearchButton.Location = new Point(428, 10);
            this.retrySearchButton.MouseDownImage = Resources.sw_networksearch_normal;
            this.retrySearchButton.MouseOverImage = Resources.sw_networksearch_focused;
            this.retrySearchButton.Name = "retrySearchButton";
            this.retrySearchButton.Size = new Size(40, 40);
            this.retrySearchButton.TabIndex = 3;
            this.retrySearchButton.UseVisualStyleBackColor = true;
            this.retrySearchButton.Click += new System.EventHandler(this.retrySearchButton_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "SerialNumber";
            this.serialNumberDataGridViewTextBoxColumn.HeaderText = "シリアル番号";
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            this.serialNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ipAddressDataGridViewTextBoxColumn
            // 
            this.ipAddressDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ipAddressDataGridViewTextBoxColumn.DataPropertyName = "IpAddress";
            this.ipAddressDataGridViewTextBoxColumn.HeaderText = "IPアドレス";
            this.ipAddressDataGridViewTextBoxColumn.Name = "ipAddressDataGridViewTextBoxColumn";
            this.ipAddressDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // deviceNameDataGridViewTextBoxColumn
            // 
            this.deviceNameDataGridViewTextBoxColumn.DataPropertyName = "DeviceName";
            this.deviceNameDataGridViewTextBoxColumn.HeaderText = "デバイス名";
            this.deviceNameDataGridViewTextBoxColumn.Name = "deviceNameDataGridViewTextBoxColumn";
            this.deviceNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.deviceNameDataGridViewTextBoxColumn.Visible = false;
            this.deviceNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // formattedIpAddressDataGridViewTextBoxColumn
            // 
            this.formattedIpAddressDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.formattedIpAddressDataGridViewTextBoxColumn.DataPropertyName = "FormattedIpAddress";
            this.formattedIpAddressDataGridViewTextBoxColumn.HeaderText = "FormattedIpAddress";
            this.formattedIpAddressDataGridViewTextBoxColumn.Name = "formattedIpAddressDataGridViewTextBoxColumn";
            this.formattedIpAddressDataGridViewTextBoxColumn.ReadOnly = true;
            this.formattedIpAddressDataGridViewTextBoxColumn.Visible = false;
            // 
            // checkedColumn
            // 
            this.checkedColumn.DataPropertyName = "Checked";
            this.checkedColumn.HeaderText = "";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.Resizable = DataGridViewTriState.False;
            this.checkedColumn.Visible = false;
            this.checkedColumn.Width = 24;
            // 
            // deviceIdDataGridViewTextBoxColumn
            // 
            this.deviceIdDataGridViewTextBoxColumn.DataPropertyName = "DeviceId";
            this.deviceIdDataGridViewTextBoxColumn.HeaderText = "DeviceId";
            this.deviceIdDataGridViewTextBoxColumn.Name = "deviceIdDataGridViewTextBoxColumn";
            this.deviceIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // passwordDataGridViewTextBoxColumn
            // 
            this.passwordDataGridViewTextBoxColumn.DataPropertyName = "Password";
            this.passwordDataGridViewTextBoxColumn.HeaderText = "Password";
            this.passwordDataGridViewTextBoxColumn.Name = "passwordDataGridViewTextBoxColumn";
            this.passwordDataGridViewTextBoxColumn.Visible = false;
            // 
            // firmwareVersionDataGridViewTextBoxColumn
            // 
            this.firmwareVersionDataGridViewTextBoxColumn.DataPropertyName = "FirmwareVersion";
            this.firmwareVersionDataGridViewTextBoxColumn.HeaderText = "FirmwareVersion";
            this.firmwareVersionDataGridViewTextBoxColumn.Name = "firmwareVersionDataGridViewTextBoxColumn";
            this.firmwareVersionDataGridViewTextBoxColumn.Visible = false;
            // 
            // checkedDataGridViewCheckBoxColumn
            // 
            this.checkedDataGridViewCheckBoxColumn.DataPropertyName = "Checked";
            this.checkedDataGridViewCheckBoxColumn.HeaderText = "Checked";
            this.checkedDataGridViewCheckBoxColumn.Name = "checkedDataGridViewCheckBoxColumn";
            this.checkedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // deviceIdNameDataGridViewTextBoxColumn
            // 
            this.deviceIdNameDataGridViewTextBoxColumn.DataPropertyName = "DeviceIdName";
            this.deviceIdNameDataGridViewTextBoxColumn.HeaderText = "DeviceIdName";
            this.deviceIdNameDataGridViewTextBoxColumn.Name = "deviceIdNameDataGridViewTextBoxColumn";
            this.deviceIdNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.deviceIdNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.Visible = false;
            // 
            // statusNameDataGridViewTextBoxColumn
            // 
            this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "StatusName";
            this.statusNameDataGridViewTextBoxColumn.HeaderText = "StatusName";
            this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
            this.statusNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameCardCountDataGridViewTextBoxColumn
            // 
            this.nameCardCountDataGridViewTextBoxColumn.DataPropertyName = "NameCardCount";
            this.nameCardCountDataGridViewTextBoxColumn.HeaderText = "NameCardCount";
            this.nameCardCountDataGridViewTextBoxColumn.Name = "nameCardCountDataGridViewTextBoxColumn";
            this.nameCardCountDataGridViewTextBoxColumn.Visible = false;
            // 
            // rootPathDataGridViewTextBoxColumn
            // 
            this.rootPathDataGridViewTextBoxColumn.DataPropertyName = "RootPath";
            this.rootPathDataGridViewTextBoxColumn.HeaderText = "RootPath";
            this.rootPathDataGridViewTextBoxColumn.Name = "rootPathDataGridViewTextBoxColumn";
            this.rootPathDataGridViewTextBoxColumn.Visible = false;
            // 
            // registerdDataGridViewCheckBoxColumn
            // 
            this.registerdDataGridViewCheckBoxColumn.DataPropertyName = "Registerd";
            this.registerdDataGridViewCheckBoxColumn.HeaderText = "Registerd";
            this.registerdDataGridViewCheckBoxColumn.Name = "registerdDataGridViewCheckBoxColumn";
            this.registerdDataGridViewCheckBoxColumn.Visible = false;
            // 
            // iconImageDataGridViewImageColumn
            // 
            this.iconImageDataGridViewImageColumn.DataPropertyName = "IconImage";
            this.iconImageDataGridViewImageColumn.HeaderText = "IconImage";
            this.iconImageDataGridViewImageColumn.Name = "iconImageDataGridViewImageColumn";
            this.iconImageDataGridViewImageColumn.ReadOnly = true;
            this.iconImageDataGridViewImageColumn.Visible = false;
            // 
            // hasImportDataDataGridViewCheckBoxColumn
            // 
            this.hasImportDataDataGridViewCheckBoxColumn.DataPropertyName = "HasImportData";
            this.hasImportDataDataGridViewCheckBoxColumn.HeaderText = "HasImportData";
            this.hasImportDataDataGridViewCheckBoxColumn.Name = "hasImportDataDataGridViewCheckBoxColumn";
            this.hasImportDataDataGridViewCheckBoxColumn.Visible = false;
            // 
            // authenticatedDataGridViewCheckBoxColumn
            // 
            this.authenticatedDataGridViewCheckBoxColumn.DataPropertyName = "Authenticated";
            this.authenticatedDataGridViewCheckBoxColumn.HeaderText = "Authenticated";
            this.authenticatedDataGridViewCheckBoxColumn.Name = "authenticatedDataGridViewCheckBoxColumn";
            this.authenticatedDataGridViewCheckBoxColumn.Visible = false;
            // 
            // staticIpDataGridViewTextBoxColumn
            // 
            this.staticIpDataGridViewTextBoxColumn.DataPropertyName = "StaticIp";
            this.staticIpDataGridViewTextBoxColumn.HeaderText = "StaticIp";
            this.staticIpDataGridViewTextBoxColumn.Name = "staticIpDataGridViewTextBoxColumn";
            this.staticIpDataGridViewTextBoxColumn.Visible = false;
            // 
            // staticPortNumberDataGridViewTextBoxColumn
            // 
            this.staticPortNumberDataGridViewTextBoxColumn.DataPropertyName = "StaticPortNumber";
            this.staticPortNumberDataGridViewTextBoxColumn.HeaderText = "StaticPortNumber";
            this.staticPortNumberDataGridViewTextBoxColumn.Name = "staticPortNumberDataGridViewTextBoxColumn";
            this.staticPortNumberDataGridViewTextBoxColumn.Visible = false;
            // 
            // AddToNetworkDeviceAutoPopup
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(494, 335);
            this.Name = "AddToNetworkDeviceAutoPopup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ネットワークデバイスの追加";
            this.FormClosing += new FormClosingEventHandler(this.AddToNetworkDevicePopup_FormClosing);
            this.Load += new System.EventHandler(this.AddToNetworkDevicePopup_Load);
            this.bottomPanel.ResumeLayout(false);
            this.centerPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.ClientAreaPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.networkDeviceDataGridView)).EndInit();
            ((ISupportInitialize)(this.deviceDataBindingSource)).EndInit();
            this.dataGridViewScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
