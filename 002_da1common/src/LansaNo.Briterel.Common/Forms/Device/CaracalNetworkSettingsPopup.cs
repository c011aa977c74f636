/*
 * Shows a modal dialog that reads a device's LAN settings through CaracalDeviceController on load.
 * The user can choose automatic IP acquisition, or enter an IPv4 address, subnet mask and default
 * gateway, each split into four octet boxes; the TCP port is edited through a separate popup. Load
 * stores the received values in the before* fields and in each octet box's Tag. The radio handler
 * and SetTextBox then either blank and lock the boxes or refill them from Tag, and every input
 * change goes through SetOkEnabled. After the dialog closes, the caller reads the Input*
 * properties and IsEdited, which compares current entries with the stored values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Controller;
using LansaNo.Briterel.Common.Drawing;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
	/// <summary>
	/// LAN設定の参照/編集設定画面クラス
	/// </summary>
	public class CaracalNetworkSettingsPopup : BaseDialog
	{

		#region ■フィールド

		#region 画面上の値を保持する場所

		/// <summary> 入力ポート番号 </summary>
		private int beforePortNumber;

		/// <summary> 入力IPアドレス </summary>
		private string beforeIpAddress;

		/// <summary> 入力サブネットマスク </summary>
		private string beforeSubnetMask;

		/// <summary> 入力デフォルトゲートウェイ </summary>
		private string beforeDefaultGateway;

		/// <summary> IPアドレス自動取得 </summary>
		private bool beforeAutoIp;

		#endregion

		/// <summary> デバイス情報 </summary>
		private DeviceManagementData deviceData;

		#endregion

		#region ■プロパティ

		/// <summary>
		/// デバイス情報
		/// </summary>
		public DeviceManagementData DeviceData
		{
			get
			{
				return this.deviceData;
			}
			// Must be set before the dialog is shown, because the Load handler passes it to
			// CaracalDeviceController.GetNetworkSettings to choose the device to read.
			set
			{
				this.deviceData = value;
			}
		}

		/// <summary>
		/// 入力ポート番号
		/// </summary>
		public int InputPortNumber
		{
			get
			{
				// int.Parse throws FormatException on non-numeric text, so this getter and
				// IsEdited depend on the box holding digits, e.g. "8449" gives 8449. The box is
				// read-only, and its text is set in GetNetworkSettings and
				// changePortNumberButton_Click.
				return int.Parse(this.portNumberTextBox.Text);
			}
		}

		/// <summary>
		/// 入力IPアドレス
		/// </summary>
		public string InputIpAddress
		{
			get
			{
				return this.useNextIpRadioButton.Checked == true
					? string.Format("{0}.{1}.{2}.{3}", this.ip1TextBox.Text, this.ip2TextBox.Text, this.ip3TextBox.Text, this.ip4TextBox.Text)
					: "0.0.0.0";
			}
		}

		/// <summary>
		/// 入力サブネットマスク
		/// </summary>
		public string InputSubnetMask
		{
			get
			{
				return this.useNextIpRadioButton.Checked == true
					? string.Format("{0}.{1}.{2}.{3}", this.subnet1TextBox.Text, this.subnet2TextBox.Text, this.subnet3TextBox.Text, this.subnet4TextBox.Text)
					: "0.0.0.0";
			}
		}

		/// <summary>
		/// 入力デフォルトゲートウェイ
		/// </summary>
		public string InputDefaultGateway
		{
			get
			{
				return this.useNextIpRadioButton.Checked == true
					? string.Format("{0}.{1}.{2}.{3}", this.gateway1TextBox.Text, this.gateway2TextBox.Text, this.gateway3TextBox.Text, this.gateway4TextBox.Text)
					: "0.0.0.0";
			}
		}

		#endregion

		#region ■コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CaracalNetworkSettingsPopup()
		{
			// Builds the controls and wires their events; device data is not read until the Load
			// event.
			this.InitializeComponent();
		}

		#endregion

		#region ■イベント

		/// <summary>
		/// 「設定変更」ボタンクリック
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void changePortNumberButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The current port text seeds the popup; non-numeric text throws here and goes to
				// the catch below without opening it.
				int portNumber = int.Parse(this.portNumberTextBox.Text);
				using (CaracalChangeTcpPortNumberPopup caracalChangeTcpPortNumberPopup = new CaracalChangeTcpPortNumberPopup(portNumber))
				{
					// Only an OK result changes the displayed port, and cancelling leaves the text
					// as it was. The using block disposes the popup after either result.
					if (caracalChangeTcpPortNumberPopup.ShowDialog() == DialogResult.OK)
					{
						portNumber = caracalChangeTcpPortNumberPopup.PortNumber;
						this.portNumberTextBox.Text = portNumber.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and shown to the user, and the dialog stays open.
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// 画面ロード
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void CaracalInputLanSettingsPopup_Load(object sender, EventArgs e)
		{
			try
			{
				// Fetching must come first. It fills the octet Tags that SetTextBox later reads
				// with Tag.ToString(), and it checks a radio button, which runs
				// radioButton_CheckedChanged.
				ProcessResult result = this.GetNetworkSettings();
				if (result != ProcessResult.Success)
				{
					// Setting DialogResult on a form shown with ShowDialog closes it, so a failed
					// read ends the dialog as cancelled.
					this.DialogResult = DialogResult.Cancel;
					return;
				}

				// Repeats the refresh done by the radio handler, so colours, box contents and the
				// OK state are set even if no CheckedChanged event ran.
				this.SetColor(this.useNextIpRadioButton.Checked);
				this.SetTextBox();
				this.SetOkEnabled();
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// ネットワーク設定取得
		/// </summary>
		/// <returns>結果フラグ</returns>
		private ProcessResult GetNetworkSettings()
		{
			// Reads the settings from the device identified by deviceData; a null response is
			// reported to Load as Fail.
			CaracalDeviceController caracalDeviceController = new CaracalDeviceController(this);
			LansaNo.Briterel.Common.Entity.Caracal.CC12ChangeNetworkSettingsResponseTelegram responseTelegram = caracalDeviceController.GetNetworkSettings(deviceData);
			if (responseTelegram == null)
			{
				return ProcessResult.Fail;
			}

			string[] ipAddressArray;

			// IPアドレス
			string ipAddress = responseTelegram.FormattedIpAddress;
			this.ipAddressTextBox.Text = ipAddress;

			// IPアドレス
			ipAddressArray = responseTelegram.Ipv4.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
			this.ip1TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[0] : string.Empty;
			this.ip2TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[1] : string.Empty;
			this.ip3TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[2] : string.Empty;
			this.ip4TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[3] : string.Empty;

			// サブネットマスク
			ipAddressArray = responseTelegram.SubnetMask.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
			// Same four-part rule for the subnet mask Tags.
			this.subnet1TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[0] : string.Empty;
			this.subnet2TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[1] : string.Empty;
			this.subnet3TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[2] : string.Empty;
			this.subnet4TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[3] : string.Empty;

			// デフォルトゲートウェイ
			ipAddressArray = responseTelegram.Gateway.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
			// Same four-part rule for the gateway Tags.
			this.gateway1TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[0] : string.Empty;
			this.gateway2TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[1] : string.Empty;
			this.gateway3TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[2] : string.Empty;
			this.gateway4TextBox.Tag = ipAddressArray.Length == 4 ? ipAddressArray[3] : string.Empty;

			// ポート番号
			int result = responseTelegram.TcpPortNumber;
			this.portNumberTextBox.Text = result.ToString();

			// 取得した値を保持
			this.beforeIpAddress = responseTelegram.Ipv4;
			this.beforeSubnetMask = responseTelegram.SubnetMask;
			this.beforeDefaultGateway = responseTelegram.Gateway;
			this.beforePortNumber = responseTelegram.TcpPortNumber;
			// An Exchange value of 3 is read as automatic acquisition, both here and for the radio
			// state below.
			this.beforeAutoIp = responseTelegram.Exchange == 3;

			// Manual is checked first so that a CheckedChanged run happens with the Tags already
			// set. The auto button is checked afterwards only when Exchange is 3.
			this.useNextIpRadioButton.Checked = true;
			this.getAutoIpRadioButton.Checked = responseTelegram.Exchange == 3;

			return ProcessResult.Success;
		}

		/// <summary>
		/// ラジオボタンチェック変更
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				RadioButton radioButton = sender as RadioButton;
				// Both the button losing its check and the one gaining it raise CheckedChanged.
				// Returning for the unchecked sender means the refresh runs for the newly checked
				// button.
				if (radioButton == null || radioButton.Checked == false)
				{
					return;
				}

				// 取得済みIPアドレスは自動取得の場合のみ表示
				this.ipAddressTextBox.Visible = this.getAutoIpRadioButton.Checked;

				// 「次のIPアドレスを使うを選択」しているか
				bool isUseNextIpChecked = this.useNextIpRadioButton.Checked;

				// Order matters: SetTextBox changes the box texts, so SetOkEnabled must run after
				// it to judge the final contents.
				this.SetColor(isUseNextIpChecked);
				this.SetTextBox();
				this.SetOkEnabled();
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// テキスト変更
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// 自動取得の場合は処理終了
				if (this.getAutoIpRadioButton.Checked == true)
				{
					// In automatic mode SetTextBox blanks every box, and each change raises this
					// event. Those events are ignored because OK is always enabled in that mode.
					return;
				}

				// Re-evaluates OK on every keystroke, so clearing any octet box disables it at
				// once.
				this.SetOkEnabled();
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		/// <summary>
		/// テキストボックスから離れた場合のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void textBox_Leave(object sender, EventArgs e)
		{
			try
			{
				TextBox textBox = sender as TextBox;
				// Read-only boxes belong to automatic mode and stay blank instead of being turned
				// into "0".
				if (textBox.ReadOnly == true)
				{
					return;
				}

				int value;
				// Keeps the octet within 0–255: "300" becomes "255", "-5" becomes "0", and empty
				// or non-numeric text such as "abc" becomes "0".
				if (int.TryParse(textBox.Text, out value))
				{
					if (value < 0)
					{
						value = 0;
					}
					else if (value > 255)
					{
						value = 255;
					}
				}
				else
				{
					value = 0;
				}

				textBox.Text = value.ToString();
				// Writing Tag as well as Text keeps the user's last octet, so switching to
				// automatic mode and back restores it through SetTextBox.
				textBox.Tag = value.ToString();
			}
			catch (Exception ex)
			{
				Logger.Error("例外発生", ex);
				MessagePopup.ErrorRaiseException(this, ex);
			}
		}

		#endregion

		#region ■メソッド

		/// <summary>
		/// テキストボックスの設定
		/// </summary>
		private void SetTextBox()
		{
			// 「IPアドレスを自動的に取得する」を選択状態
			if (this.getAutoIpRadioButton.Checked == true)
			{
				// Automatic mode: the boxes are emptied, locked and removed from the tab order.
				// Their Tags are left as they are, so manual values survive a switch.
				this.ip1TextBox.Text = string.Empty;
				this.ip2TextBox.Text = string.Empty;
				this.ip3TextBox.Text = string.Empty;
				this.ip4TextBox.Text = string.Empty;
				this.subnet1TextBox.Text = string.Empty;
				this.subnet2TextBox.Text = string.Empty;
				this.subnet3TextBox.Text = string.Empty;
				this.subnet4TextBox.Text = string.Empty;
				this.gateway1TextBox.Text = string.Empty;
				this.gateway2TextBox.Text = string.Empty;
				this.gateway3TextBox.Text = string.Empty;
				this.gateway4TextBox.Text = string.Empty;
				this.ip1TextBox.ReadOnly = true;
				this.ip2TextBox.ReadOnly = true;
				this.ip3TextBox.ReadOnly = true;
				this.ip4TextBox.ReadOnly = true;
				this.subnet1TextBox.ReadOnly = true;
				this.subnet2TextBox.ReadOnly = true;
				this.subnet3TextBox.ReadOnly = true;
				this.subnet4TextBox.ReadOnly = true;
				this.gateway1TextBox.ReadOnly = true;
				this.gateway2TextBox.ReadOnly = true;
				this.gateway3TextBox.ReadOnly = true;
				this.gateway4TextBox.ReadOnly = true;
				this.ip1TextBox.TabStop = false;
				this.ip2TextBox.TabStop = false;
				this.ip3TextBox.TabStop = false;
				this.ip4TextBox.TabStop = false;
				this.subnet1TextBox.TabStop = false;
				this.subnet2TextBox.TabStop = false;
				this.subnet3TextBox.TabStop = false;
				this.subnet4TextBox.TabStop = false;
				this.gateway1TextBox.TabStop = false;
				this.gateway2TextBox.TabStop = false;
				this.gateway3TextBox.TabStop = false;
				this.gateway4TextBox.TabStop = false;
			}
			else
			{
				// Manual mode: each box is refilled from its Tag, which GetNetworkSettings or
				// textBox_Leave must already have set. A null Tag would throw here. The boxes are
				// then unlocked and returned to the tab order.
				this.ip1TextBox.Text = this.ip1TextBox.Tag.ToString();
				this.ip2TextBox.Text = this.ip2TextBox.Tag.ToString();
				this.ip3TextBox.Text = this.ip3TextBox.Tag.ToString();
				this.ip4TextBox.Text = this.ip4TextBox.Tag.ToString();
				this.subnet1TextBox.Text = this.subnet1TextBox.Tag.ToString();
				this.subnet2TextBox.Text = this.subnet2TextBox.Tag.ToString();
				this.subnet3TextBox.Text = this.subnet3TextBox.Tag.ToString();
				this.subnet4TextBox.Text = this.subnet4TextBox.Tag.ToString();
				this.gateway1TextBox.Text = this.gateway1TextBox.Tag.ToString();
				this.gateway2TextBox.Text = this.gateway2TextBox.Tag.ToString();
				this.gateway3TextBox.Text = this.gateway3TextBox.Tag.ToString();
				this.gateway4TextBox.Text = this.gateway4TextBox.Tag.ToString();
				this.ip1TextBox.ReadOnly = false;
				this.ip2TextBox.ReadOnly = false;
				this.ip3TextBox.ReadOnly = false;
				this.ip4TextBox.ReadOnly = false;
				this.subnet1TextBox.ReadOnly = false;
				this.subnet2TextBox.ReadOnly = false;
				this.subnet3TextBox.ReadOnly = false;
				this.subnet4TextBox.ReadOnly = false;
				this.gateway1TextBox.ReadOnly = false;
				this.gateway2TextBox.ReadOnly = false;
				this.gateway3TextBox.ReadOnly = false;
				this.gateway4TextBox.ReadOnly = false;
				this.ip1TextBox.TabStop = true;
				this.ip2TextBox.TabStop = true;
				this.ip3TextBox.TabStop = true;
				this.ip4TextBox.TabStop = true;
				this.subnet1TextBox.TabStop = true;
				this.subnet2TextBox.TabStop = true;
				this.subnet3TextBox.TabStop = true;
				this.subnet4TextBox.TabStop = true;
				this.gateway1TextBox.TabStop = true;
				this.gateway2TextBox.TabStop = true;
				this.gateway3TextBox.TabStop = true;
				this.gateway4TextBox.TabStop = true;
			}
		}

		/// <summary>
		/// 色の設定
		/// </summary>
		/// <param name="useChecked">「次のIPアドレスを使うを選択」しているか</param>
		private void SetColor(bool useChecked)
		{
			Color foreColor;
			Color backColor;

			// Editable boxes get black text on white; otherwise they take the form's own colours,
			// matching the surrounding dialog.
			if (useChecked == true)
			{
				foreColor = Color.Black;
				backColor = Color.White;
			}
			else
			{
				foreColor = this.ForeColor;
				backColor = this.BackColor;
			}

			this.ip1TextBox.ForeColor = foreColor;
			this.ip2TextBox.ForeColor = foreColor;
			this.ip3TextBox.ForeColor = foreColor;
			this.ip4TextBox.ForeColor = foreColor;
			this.subnet1TextBox.ForeColor = foreColor;
			this.subnet2TextBox.ForeColor = foreColor;
			this.subnet3TextBox.ForeColor = foreColor;
			this.subnet4TextBox.ForeColor = foreColor;
			this.gateway1TextBox.ForeColor = foreColor;
			this.gateway2TextBox.ForeColor = foreColor;
			this.gateway3TextBox.ForeColor = foreColor;
			this.gateway4TextBox.ForeColor = foreColor;
			this.ip1TextBox.BackColor = backColor;
			this.ip2TextBox.BackColor = backColor;
			this.ip3TextBox.BackColor = backColor;
			this.ip4TextBox.BackColor = backColor;
			this.subnet1TextBox.BackColor = backColor;
			this.subnet2TextBox.BackColor = backColor;
			this.subnet3TextBox.BackColor = backColor;
			this.subnet4TextBox.BackColor = backColor;
			this.gateway1TextBox.BackColor = backColor;
			this.gateway2TextBox.BackColor = backColor;
			this.gateway3TextBox.BackColor = backColor;
			this.gateway4TextBox.BackColor = backColor;
		}

		/// <summary>
		/// OKボタンの活性化
		/// </summary>
		private void SetOkEnabled()
		{
			// 自動取得の場合
			if (this.getAutoIpRadioButton.Checked == true)
			{
				// In automatic mode the octet boxes play no part, so OK is allowed without
				// checking them.
				this.okButton.Enabled = true;
				return;
			}

			// IPなどが空の場合
			if (string.IsNullOrEmpty(this.ip1TextBox.Text) ||
				string.IsNullOrEmpty(this.ip2TextBox.Text) ||
				string.IsNullOrEmpty(this.ip3TextBox.Text) ||
				string.IsNullOrEmpty(this.ip4TextBox.Text) ||
				string.IsNullOrEmpty(this.subnet1TextBox.Text) ||
				string.IsNullOrEmpty(this.subnet2TextBox.Text) ||
				string.IsNullOrEmpty(this.subnet3TextBox.Text) ||
				string.IsNullOrEmpty(this.subnet4TextBox.Text) ||
				string.IsNullOrEmpty(this.gateway1TextBox.Text) ||
				string.IsNullOrEmpty(this.gateway2TextBox.Text) ||
				string.IsNullOrEmpty(this.gateway3TextBox.Text) ||
				string.IsNullOrEmpty(this.gateway4TextBox.Text))
			{
				// Only emptiness is checked here; the numeric range is applied separately in
				// textBox_Leave.
				this.okButton.Enabled = false;
				return;
			}

			this.okButton.Enabled = true;
		}

		/// <summary>
		/// データが編集したかを返す
		/// </summary>
		public bool IsEdited
		{
			get
			{

				// 編集チェック
				if (this.beforeAutoIp != this.getAutoIpRadioButton.Checked
					|| (this.getAutoIpRadioButton.Checked == false
					&& (this.beforeIpAddress != this.InputIpAddress
					|| this.beforeSubnetMask != this.InputSubnetMask
					|| beforeDefaultGateway != this.InputDefaultGateway))
					|| this.beforePortNumber != this.InputPortNumber)
				{
					return true;
				}

				return false;
			}
		}

		#endregion

		#region ■デザイナで作成した部品

		/// <summary>
		/// Disposes the designer component container when one exists, then releases the base
		/// dialog's resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls inside the panels inherited from BaseDialog. Both radio buttons go
		/// to radioButton_CheckedChanged, all twelve octet boxes to textBox_TextChanged and
		/// textBox_Leave, and Load to CaracalInputLanSettingsPopup_Load. OK starts disabled, and
		/// the sample texts in the octet and port boxes are replaced once Load succeeds.
		/// </summary>
		private void InitializeComponent()
		{
			this.ipAdressLabel = new System.Windows.Forms.Label();
			this.subnetMaskLabel = new System.Windows.Forms.Label();
			this.okButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.cancelButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.displayPortLabel = new System.Windows.Forms.Label();
			this.getAutoIpRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
			this.useNextIpRadioButton = new LansaNo.Briterel.Common.Windows.Forms.SRadioButton();
			this.subnet1TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.subnetSeparator1Label = new System.Windows.Forms.Label();
			this.subnetSeparator2Label = new System.Windows.Forms.Label();
			this.subnet2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.subnetSeparator3Label = new System.Windows.Forms.Label();
			this.subnet3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.subnet4TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.ip4TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.ip3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.ip2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.ip1TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.ipSeparator3Label = new System.Windows.Forms.Label();
			this.ipSeparator2Label = new System.Windows.Forms.Label();
			this.ipSeparator1Label = new System.Windows.Forms.Label();
			this.gateway4TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.gateway3TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.gateway2TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.gateway1TextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.gatewaySeparator3Label = new System.Windows.Forms.Label();
			this.gatewaySeparator2Label = new System.Windows.Forms.Label();
			this.gatewaySeparator1Label = new System.Windows.Forms.Label();
			this.defaultGatewayLabel = new System.Windows.Forms.Label();
			this.changePortNumberButton = new LansaNo.Briterel.Common.Windows.Forms.SButton();
			this.ipAddressTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.portNumberTextBox = new LansaNo.Briterel.Common.Windows.Forms.STextBox();
			this.frameLabel = new System.Windows.Forms.Label();
			this.bottomPanel.SuspendLayout();
			this.centerPanel.SuspendLayout();
			this.ClientAreaPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Controls.Add(this.okButton);
			this.bottomPanel.Location = new System.Drawing.Point(0, 229);
			this.bottomPanel.Size = new System.Drawing.Size(513, 50);
			// 
			// centerPanel
			// 
			this.centerPanel.Controls.Add(this.changePortNumberButton);
			this.centerPanel.Controls.Add(this.gateway4TextBox);
			this.centerPanel.Controls.Add(this.gateway3TextBox);
			this.centerPanel.Controls.Add(this.gateway2TextBox);
			this.centerPanel.Controls.Add(this.gateway1TextBox);
			this.centerPanel.Controls.Add(this.gatewaySeparator3Label);
			this.centerPanel.Controls.Add(this.gatewaySeparator2Label);
			this.centerPanel.Controls.Add(this.gatewaySeparator1Label);
			this.centerPanel.Controls.Add(this.defaultGatewayLabel);
			this.centerPanel.Controls.Add(this.portNumberTextBox);
			this.centerPanel.Controls.Add(this.ipAddressTextBox);
			this.centerPanel.Controls.Add(this.ip4TextBox);
			this.centerPanel.Controls.Add(this.ip3TextBox);
			this.centerPanel.Controls.Add(this.ip2TextBox);
			this.centerPanel.Controls.Add(this.ip1TextBox);
			this.centerPanel.Controls.Add(this.ipSeparator3Label);
			this.centerPanel.Controls.Add(this.ipSeparator2Label);
			this.centerPanel.Controls.Add(this.ipSeparator1Label);
			this.centerPanel.Controls.Add(this.subnet4TextBox);
			this.centerPanel.Controls.Add(this.subnet3TextBox);
			this.centerPanel.Controls.Add(this.subnet2TextBox);
			this.centerPanel.Controls.Add(this.subnet1TextBox);
			this.centerPanel.Controls.Add(this.useNextIpRadioButton);
			this.centerPanel.Controls.Add(this.getAutoIpRadioButton);
			this.centerPanel.Controls.Add(this.subnetSeparator3Label);
			this.centerPanel.Controls.Add(this.displayPortLabel);
			this.centerPanel.Controls.Add(this.subnetSeparator2Label);
			this.centerPanel.Controls.Add(this.subnetSeparator1Label);
			this.centerPanel.Controls.Add(this.subnetMaskLabel);
			this.centerPanel.Controls.Add(this.ipAdressLabel);
			this.centerPanel.Controls.Add(this.frameLabel);
			this.centerPanel.Location = new System.Drawing.Point(0, 0);
			this.centerPanel.Size = new System.Drawing.Size(513, 229);
			this.centerPanel.TabIndex = 0;
			// 
			// topPanel
			// 
			this.topPanel.Size = new System.Drawing.Size(513, 0);
			// 
			// ClientAreaPanel
			// 
			this.ClientAreaPanel.Size = new System.Drawing.Size(513, 279);
			// 
			// ipAdressLabel
			// 
			this.ipAdressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ipAdressLabel.AutoSize = true;
			this.ipAdressLabel.Location = new System.Drawing.Point(58, 75);
			this.ipAdressLabel.Name = "ipAdressLabel";
			this.ipAdressLabel.Size = new System.Drawing.Size(68, 18);
			this.ipAdressLabel.TabIndex = 3;
			this.ipAdressLabel.Text = "IPアドレス";
			// 
			// subnetMaskLabel
			// 
			this.subnetMaskLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.subnetMaskLabel.AutoSize = true;
			this.subnetMaskLabel.Location = new System.Drawing.Point(58, 111);
			this.subnetMaskLabel.Name = "subnetMaskLabel";
			this.subnetMaskLabel.Size = new System.Drawing.Size(104, 18);
			this.subnetMaskLabel.TabIndex = 11;
			this.subnetMaskLabel.Text = "サブネットマスク";
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.ImageIndex = 0;
			this.okButton.Location = new System.Drawing.Point(105, 5);
			this.okButton.MouseDownImage = null;
			this.okButton.MouseOverImage = null;
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(150, 40);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "O　K";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageIndex = 0;
			this.cancelButton.Location = new System.Drawing.Point(258, 5);
			this.cancelButton.MouseDownImage = null;
			this.cancelButton.MouseOverImage = null;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(150, 40);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// displayPortLabel
			// 
			this.displayPortLabel.AutoSize = true;
			this.displayPortLabel.Location = new System.Drawing.Point(46, 197);
			this.displayPortLabel.Name = "displayPortLabel";
			this.displayPortLabel.Size = new System.Drawing.Size(68, 18);
			this.displayPortLabel.TabIndex = 29;
			this.displayPortLabel.Text = "ポート番号";
			// 
			// getAutoIpRadioButton
			// 
			this.getAutoIpRadioButton.Location = new System.Drawing.Point(23, 8);
			this.getAutoIpRadioButton.Name = "getAutoIpRadioButton";
			this.getAutoIpRadioButton.Size = new System.Drawing.Size(210, 27);
			this.getAutoIpRadioButton.TabIndex = 0;
			this.getAutoIpRadioButton.Text = "IPアドレスを自動的に取得する";
			this.getAutoIpRadioButton.UseVisualStyleBackColor = true;
			this.getAutoIpRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// useNextIpRadioButton
			// 
			this.useNextIpRadioButton.Location = new System.Drawing.Point(23, 41);
			this.useNextIpRadioButton.Name = "useNextIpRadioButton";
			this.useNextIpRadioButton.Size = new System.Drawing.Size(160, 27);
			this.useNextIpRadioButton.TabIndex = 2;
			this.useNextIpRadioButton.Text = "次のIPアドレスを使う";
			this.useNextIpRadioButton.UseVisualStyleBackColor = true;
			this.useNextIpRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// subnet1TextBox
			// 
			this.subnet1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.subnet1TextBox.Location = new System.Drawing.Point(201, 108);
			this.subnet1TextBox.MaxLength = 131071;
			this.subnet1TextBox.Name = "subnet1TextBox";
			this.subnet1TextBox.Size = new System.Drawing.Size(45, 25);
			this.subnet1TextBox.TabIndex = 12;
			this.subnet1TextBox.Text = "255";
			this.subnet1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.subnet1TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.subnet1TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// subnetSeparator1Label
			// 
			this.subnetSeparator1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.subnetSeparator1Label.AutoSize = true;
			this.subnetSeparator1Label.Location = new System.Drawing.Point(252, 111);
			this.subnetSeparator1Label.Name = "subnetSeparator1Label";
			this.subnetSeparator1Label.Size = new System.Drawing.Size(12, 18);
			this.subnetSeparator1Label.TabIndex = 13;
			this.subnetSeparator1Label.Text = ".";
			// 
			// subnetSeparator2Label
			// 
			this.subnetSeparator2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.subnetSeparator2Label.AutoSize = true;
			this.subnetSeparator2Label.Location = new System.Drawing.Point(324, 111);
			this.subnetSeparator2Label.Name = "subnetSeparator2Label";
			this.subnetSeparator2Label.Size = new System.Drawing.Size(12, 18);
			this.subnetSeparator2Label.TabIndex = 15;
			this.subnetSeparator2Label.Text = ".";
			// 
			// subnet2TextBox
			// 
			this.subnet2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.subnet2TextBox.Location = new System.Drawing.Point(273, 108);
			this.subnet2TextBox.MaxLength = 131071;
			this.subnet2TextBox.Name = "subnet2TextBox";
			this.subnet2TextBox.Size = new System.Drawing.Size(45, 25);
			this.subnet2TextBox.TabIndex = 14;
			this.subnet2TextBox.Text = "255";
			this.subnet2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.subnet2TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.subnet2TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// subnetSeparator3Label
			// 
			this.subnetSeparator3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.subnetSeparator3Label.AutoSize = true;
			this.subnetSeparator3Label.Location = new System.Drawing.Point(396, 111);
			this.subnetSeparator3Label.Name = "subnetSeparator3Label";
			this.subnetSeparator3Label.Size = new System.Drawing.Size(12, 18);
			this.subnetSeparator3Label.TabIndex = 17;
			this.subnetSeparator3Label.Text = ".";
			// 
			// subnet3TextBox
			// 
			this.subnet3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.subnet3TextBox.Location = new System.Drawing.Point(345, 108);
			this.subnet3TextBox.MaxLength = 131071;
			this.subnet3TextBox.Name = "subnet3TextBox";
			this.subnet3TextBox.Size = new System.Drawing.Size(45, 25);
			this.subnet3TextBox.TabIndex = 16;
			this.subnet3TextBox.Text = "255";
			this.subnet3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.subnet3TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.subnet3TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// subnet4TextBox
			// 
			this.subnet4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.subnet4TextBox.Location = new System.Drawing.Point(417, 108);
			this.subnet4TextBox.MaxLength = 131071;
			this.subnet4TextBox.Name = "subnet4TextBox";
			this.subnet4TextBox.Size = new System.Drawing.Size(45, 25);
			this.subnet4TextBox.TabIndex = 18;
			this.subnet4TextBox.Text = "0";
			this.subnet4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.subnet4TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.subnet4TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// ip4TextBox
			// 
			this.ip4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ip4TextBox.Location = new System.Drawing.Point(417, 72);
			this.ip4TextBox.MaxLength = 131071;
			this.ip4TextBox.Name = "ip4TextBox";
			this.ip4TextBox.Size = new System.Drawing.Size(45, 25);
			this.ip4TextBox.TabIndex = 10;
			this.ip4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ip4TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.ip4TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// ip3TextBox
			// 
			this.ip3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ip3TextBox.Location = new System.Drawing.Point(345, 72);
			this.ip3TextBox.MaxLength = 131071;
			this.ip3TextBox.Name = "ip3TextBox";
			this.ip3TextBox.Size = new System.Drawing.Size(45, 25);
			this.ip3TextBox.TabIndex = 8;
			this.ip3TextBox.Text = "0";
			this.ip3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ip3TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.ip3TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// ip2TextBox
			// 
			this.ip2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ip2TextBox.Location = new System.Drawing.Point(273, 72);
			this.ip2TextBox.MaxLength = 131071;
			this.ip2TextBox.Name = "ip2TextBox";
			this.ip2TextBox.Size = new System.Drawing.Size(45, 25);
			this.ip2TextBox.TabIndex = 6;
			this.ip2TextBox.Text = "168";
			this.ip2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ip2TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.ip2TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// ip1TextBox
			// 
			this.ip1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ip1TextBox.Location = new System.Drawing.Point(201, 72);
			this.ip1TextBox.MaxLength = 131071;
			this.ip1TextBox.Name = "ip1TextBox";
			this.ip1TextBox.Size = new System.Drawing.Size(45, 25);
			this.ip1TextBox.TabIndex = 4;
			this.ip1TextBox.Text = "192";
			this.ip1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ip1TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.ip1TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// ipSeparator3Label
			// 
			this.ipSeparator3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ipSeparator3Label.AutoSize = true;
			this.ipSeparator3Label.Location = new System.Drawing.Point(396, 75);
			this.ipSeparator3Label.Name = "ipSeparator3Label";
			this.ipSeparator3Label.Size = new System.Drawing.Size(12, 18);
			this.ipSeparator3Label.TabIndex = 9;
			this.ipSeparator3Label.Text = ".";
			// 
			// ipSeparator2Label
			// 
			this.ipSeparator2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ipSeparator2Label.AutoSize = true;
			this.ipSeparator2Label.Location = new System.Drawing.Point(324, 75);
			this.ipSeparator2Label.Name = "ipSeparator2Label";
			this.ipSeparator2Label.Size = new System.Drawing.Size(12, 18);
			this.ipSeparator2Label.TabIndex = 7;
			this.ipSeparator2Label.Text = ".";
			// 
			// ipSeparator1Label
			// 
			this.ipSeparator1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ipSeparator1Label.AutoSize = true;
			this.ipSeparator1Label.Location = new System.Drawing.Point(252, 75);
			this.ipSeparator1Label.Name = "ipSeparator1Label";
			this.ipSeparator1Label.Size = new System.Drawing.Size(12, 18);
			this.ipSeparator1Label.TabIndex = 5;
			this.ipSeparator1Label.Text = ".";
			// 
			// gateway4TextBox
			// 
			this.gateway4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gateway4TextBox.Location = new System.Drawing.Point(417, 144);
			this.gateway4TextBox.MaxLength = 131071;
			this.gateway4TextBox.Name = "gateway4TextBox";
			this.gateway4TextBox.Size = new System.Drawing.Size(45, 25);
			this.gateway4TextBox.TabIndex = 26;
			this.gateway4TextBox.Text = "0";
			this.gateway4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.gateway4TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.gateway4TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// gateway3TextBox
			// 
			this.gateway3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gateway3TextBox.Location = new System.Drawing.Point(345, 144);
			this.gateway3TextBox.MaxLength = 131071;
			this.gateway3TextBox.Name = "gateway3TextBox";
			this.gateway3TextBox.Size = new System.Drawing.Size(45, 25);
			this.gateway3TextBox.TabIndex = 24;
			this.gateway3TextBox.Text = "0";
			this.gateway3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.gateway3TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.gateway3TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// gateway2TextBox
			// 
			this.gateway2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gateway2TextBox.Location = new System.Drawing.Point(273, 144);
			this.gateway2TextBox.MaxLength = 131071;
			this.gateway2TextBox.Name = "gateway2TextBox";
			this.gateway2TextBox.Size = new System.Drawing.Size(45, 25);
			this.gateway2TextBox.TabIndex = 22;
			this.gateway2TextBox.Text = "168";
			this.gateway2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.gateway2TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.gateway2TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// gateway1TextBox
			// 
			this.gateway1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gateway1TextBox.Location = new System.Drawing.Point(201, 144);
			this.gateway1TextBox.MaxLength = 131071;
			this.gateway1TextBox.Name = "gateway1TextBox";
			this.gateway1TextBox.Size = new System.Drawing.Size(45, 25);
			this.gateway1TextBox.TabIndex = 20;
			this.gateway1TextBox.Text = "192";
			this.gateway1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.gateway1TextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.gateway1TextBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// gatewaySeparator3Label
			// 
			this.gatewaySeparator3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gatewaySeparator3Label.AutoSize = true;
			this.gatewaySeparator3Label.Location = new System.Drawing.Point(396, 147);
			this.gatewaySeparator3Label.Name = "gatewaySeparator3Label";
			this.gatewaySeparator3Label.Size = new System.Drawing.Size(12, 18);
			this.gatewaySeparator3Label.TabIndex = 25;
			this.gatewaySeparator3Label.Text = ".";
			// 
			// gatewaySeparator2Label
			// 
			this.gatewaySeparator2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gatewaySeparator2Label.AutoSize = true;
			this.gatewaySeparator2Label.Location = new System.Drawing.Point(324, 147);
			this.gatewaySeparator2Label.Name = "gatewaySeparator2Label";
			this.gatewaySeparator2Label.Size = new System.Drawing.Size(12, 18);
			this.gatewaySeparator2Label.TabIndex = 23;
			this.gatewaySeparator2Label.Text = ".";
			// 
			// gatewaySeparator1Label
			// 
			this.gatewaySeparator1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gatewaySeparator1Label.AutoSize = true;
			this.gatewaySeparator1Label.Location = new System.Drawing.Point(252, 147);
			this.gatewaySeparator1Label.Name = "gatewaySeparator1Label";
			this.gatewaySeparator1Label.Size = new System.Drawing.Size(12, 18);
			this.gatewaySeparator1Label.TabIndex = 21;
			this.gatewaySeparator1Label.Text = ".";
			// 
			// defaultGatewayLabel
			// 
			this.defaultGatewayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.defaultGatewayLabel.AutoSize = true;
			this.defaultGatewayLabel.Location = new System.Drawing.Point(58, 147);
			this.defaultGatewayLabel.Name = "defaultGatewayLabel";
			this.defaultGatewayLabel.Size = new System.Drawing.Size(140, 18);
			this.defaultGatewayLabel.TabIndex = 19;
			this.defaultGatewayLabel.Text = "デフォルトゲートウェイ";
			// 
			// changePortNumberButton
			// 
			this.changePortNumberButton.ImageIndex = 0;
			this.changePortNumberButton.Location = new System.Drawing.Point(367, 189);
			this.changePortNumberButton.MouseDownImage = null;
			this.changePortNumberButton.MouseOverImage = null;
			this.changePortNumberButton.Name = "changePortNumberButton";
			this.changePortNumberButton.Size = new System.Drawing.Size(95, 35);
			this.changePortNumberButton.TabIndex = 31;
			this.changePortNumberButton.Text = "設定変更";
			this.changePortNumberButton.UseVisualStyleBackColor = true;
			this.changePortNumberButton.Click += new System.EventHandler(this.changePortNumberButton_Click);
			// 
			// ipAddressTextBox
			// 
			this.ipAddressTextBox.AcceptKeys = LansaNo.Briterel.Common.Windows.Forms.AcceptKeys.NumberAndAlphabet;
			this.ipAddressTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.ipAddressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ipAddressTextBox.ForeColor = System.Drawing.Color.White;
			this.ipAddressTextBox.Location = new System.Drawing.Point(298, 9);
			this.ipAddressTextBox.MaxLength = 131071;
			this.ipAddressTextBox.Name = "ipAddressTextBox";
			this.ipAddressTextBox.ReadOnly = true;
			this.ipAddressTextBox.Size = new System.Drawing.Size(164, 25);
			this.ipAddressTextBox.TabIndex = 1;
			this.ipAddressTextBox.TabStop = false;
			this.ipAddressTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// portNumberTextBox
			// 
			this.portNumberTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.portNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.portNumberTextBox.ForeColor = System.Drawing.Color.White;
			this.portNumberTextBox.Location = new System.Drawing.Point(201, 195);
			this.portNumberTextBox.MaxLength = 131071;
			this.portNumberTextBox.Name = "portNumberTextBox";
			this.portNumberTextBox.ReadOnly = true;
			this.portNumberTextBox.Size = new System.Drawing.Size(64, 25);
			this.portNumberTextBox.TabIndex = 1;
			this.portNumberTextBox.TabStop = false;
			this.portNumberTextBox.Text = "8449";
			this.portNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// frameLabel
			// 
			this.frameLabel.BackColor = System.Drawing.Color.Transparent;
			this.frameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.frameLabel.Location = new System.Drawing.Point(33, 52);
			this.frameLabel.Name = "frameLabel";
			this.frameLabel.Size = new System.Drawing.Size(457, 130);
			this.frameLabel.TabIndex = 32;
			// 
			// CaracalNetworkSettingsPopup
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(519, 308);
			this.DesignTheme = LansaNo.Briterel.Common.Drawing.DesignTheme.Black;
			this.Name = "CaracalNetworkSettingsPopup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ネットワーク設定";
			this.Load += new System.EventHandler(this.CaracalInputLanSettingsPopup_Load);
			this.bottomPanel.ResumeLayout(false);
			this.centerPanel.ResumeLayout(false);
			this.centerPanel.PerformLayout();
			this.ClientAreaPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private LansaNo.Briterel.Common.Windows.Forms.SButton cancelButton;
		private LansaNo.Briterel.Common.Windows.Forms.SButton okButton;
		private System.Windows.Forms.Label subnetMaskLabel;
		private System.Windows.Forms.Label ipAdressLabel;
		private System.Windows.Forms.Label displayPortLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SRadioButton useNextIpRadioButton;
		private LansaNo.Briterel.Common.Windows.Forms.SRadioButton getAutoIpRadioButton;
		/// <summary>
		/// The twelve octet boxes (ip, subnet and gateway 1–4) keep their last device or user value
		/// as a string in Tag, which SetTextBox copies back into Text in manual mode.
		/// </summary>
		private LansaNo.Briterel.Common.Windows.Forms.STextBox ip4TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox ip3TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox ip2TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox ip1TextBox;
		private System.Windows.Forms.Label ipSeparator3Label;
		private System.Windows.Forms.Label ipSeparator2Label;
		private System.Windows.Forms.Label ipSeparator1Label;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox subnet4TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox subnet3TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox subnet2TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox subnet1TextBox;
		private System.Windows.Forms.Label subnetSeparator3Label;
		private System.Windows.Forms.Label subnetSeparator2Label;
		private System.Windows.Forms.Label subnetSeparator1Label;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox gateway4TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox gateway3TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox gateway2TextBox;
		private LansaNo.Briterel.Common.Windows.Forms.STextBox gateway1TextBox;
		private System.Windows.Forms.Label gatewaySeparator3Label;
		private System.Windows.Forms.Label gatewaySeparator2Label;
		private System.Windows.Forms.Label gatewaySeparator1Label;
		private System.Windows.Forms.Label defaultGatewayLabel;
		private LansaNo.Briterel.Common.Windows.Forms.SButton changePortNumberButton;
		/// <summary>
		/// Read-only display of the device's formatted address; radioButton_CheckedChanged shows it
		/// only while automatic mode is checked.
		/// </summary>
		private LansaNo.Briterel.Common.Windows.Forms.STextBox ipAddressTextBox;
		/// <summary>
		/// Read-only; its value changes through GetNetworkSettings and the port popup opened by
		/// changePortNumberButton_Click.
		/// </summary>
		private LansaNo.Briterel.Common.Windows.Forms.STextBox portNumberTextBox;
		private System.Windows.Forms.Label frameLabel;

		#endregion
	}
}
