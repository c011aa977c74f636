using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Forms.Main.CaracalView
{
    /// <summary>
    /// サイドバーで Caracal を選んだとき、名刺の表示領域の代わりに出すパネルです。
    /// スキャナーの名前、接続先、状態と、操作の案内を表示します。
    /// </summary>
    public class CaracalViewPanel : Panel
    {
        #region フィールド

        /// <summary>表示するスキャナー</summary>
        private DeviceManagementData deviceData;
        /// <summary>スキャナーの名前</summary>
        private Label nameLabel;
        /// <summary>接続先と状態、案内</summary>
        private Label infoLabel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CaracalViewPanel クラスのインスタンスを初期化します。
        /// </summary>
        public CaracalViewPanel()
        {
            this.nameLabel = new Label();
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.Font = new Font("メイリオ", 14F, FontStyle.Bold);
            this.nameLabel.Location = new Point(24, 24);
            this.nameLabel.Size = new Size(600, 36);
            this.nameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.infoLabel = new Label();
            this.infoLabel.Location = new Point(24, 72);
            this.infoLabel.Size = new Size(600, 200);
            this.infoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.infoLabel);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示するスキャナーのデータ
        /// </summary>
        [DefaultValue(null)]
        public DeviceManagementData DeviceData
        {
            get { return this.deviceData; }
            set
            {
                this.deviceData = value;
                if (value == null)
                {
                    this.nameLabel.Text = "";
                    this.infoLabel.Text = "";
                    return;
                }
                this.nameLabel.Text = value.DeviceName;
                string connection = value.Connected
                    ? (string.IsNullOrEmpty(value.IpAddress) ? "USB で接続しています。" : "ネットワーク（" + value.FormattedIpAddress + "）で接続しています。")
                    : "接続していません。右クリックして［接続］を選ぶと接続します。";
                string guide = !value.Connected ? ""
                    : !value.Authenticated ? "アクセスパスを入力すると、名刺を受信できます。"
                    : value.HasImportData ? "受信できる名刺があります。右クリックして［データの受信］を選んでください。"
                    : "スキャナーで名刺を読み取ると、ここから受信できます。";
                this.infoLabel.Text = "シリアル番号：" + value.SerialNumber + "\r\n\r\n" + connection + "\r\n" + guide;
            }
        }

        #endregion
    }
}
