/*
 * Dialog that collects a company name and its reading for a bulk edit of name cards. After the
 * designer has built the controls, the constructor uses the device id to choose which characters
 * each box accepts and a length limit. Every text change re-checks both boxes and enables OK only
 * when both have content. The caller then reads InputCompanyName and InputCompanyNameKana;
 * TargetNameCardList is only stored here for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.NameCard
{
    /// <summary>
    /// 会社名のみの一括編集ポップアップ
    /// </summary>
    public partial class EditCompanyNamePopup : BaseDialog
    {

        /// <summary>名刺リスト</summary>
        private List<NameCardData> targetNameCardList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditCompanyNamePopup(DeviceIds deviceId)
            : base()
        {
            // This must run first, because it creates the text boxes that the device checks below
            // configure.
            InitializeComponent();

            // キャッスアイⅡの会社名は半角英数＋ハイフン限定
            if (deviceId == DeviceIds.Catseye2)
            {
                this.companyNameTextBox.AcceptKeys = AcceptKeys.Pitrec;
                this.companyNameKanaTextBox.AcceptKeys = AcceptKeys.PitrecKana;
            }
            // キャッスアイⅢ及びオシロット
            else if (deviceId == DeviceIds.Catseye3 || deviceId == DeviceIds.Ocelot)
            {
                this.companyNameTextBox.AcceptKeys = AcceptKeys.ShiftJIS;
                this.companyNameKanaTextBox.AcceptKeys = AcceptKeys.PitrecKana;
            }
            else
            {
                this.companyNameTextBox.AcceptKeys = (AcceptKeys.All);
                this.companyNameKanaTextBox.AcceptKeys = (AcceptKeys.AllKana);
            }

            // Caracal raises the ShiftJisMaxLength of both boxes from the designer's 48 to 9999;
            // every other device keeps 48.
            if (deviceId == DeviceIds.Caracal)
            {
                this.companyNameTextBox.ShiftJisMaxLength = 9999;
                this.companyNameKanaTextBox.ShiftJisMaxLength = 9999;
            }
        }

        /// <summary>
        /// 名刺リスト
        /// </summary>
        public List<NameCardData> TargetNameCardList
        {
            get { return this.targetNameCardList; }
            set { this.targetNameCardList = value; }
        }

        /// <summary>
        /// 入力した会社名
        /// </summary>
        public string InputCompanyName
        {
            get { return this.companyNameTextBox.Text; }
        }

        /// <summary>
        /// 入力した会社名（フリガナ）
        /// </summary>
        public string InputCompanyNameKana
        {
            get { return this.companyNameKanaTextBox.Text; }
        }


        /// <summary>
        /// 登録ボタンの有効無効処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.companyNameTextBox.Text.Replace("　", "");
                string nameKana = this.companyNameKanaTextBox.Text.Replace("　", "");
                if (name.Length > 0 && nameKana.Length > 0)
                {
                    this.okButton.Enabled = true;
                }
                else
                {
                    this.okButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("想定外のエラー", ex);
                // The error is logged and also shown to the user through MessagePopup.
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }
    } // End CLASS
} // End NAMESPACE
