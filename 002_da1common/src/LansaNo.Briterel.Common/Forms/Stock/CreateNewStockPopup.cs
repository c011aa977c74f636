/*
 * Collects a stock name and one device format, then closes through the OK or Cancel button;
 * callers read InputStockName and SelectedDeviceId afterwards. OK starts disabled, and every name
 * edit or radio change re-runs SetEnabled, so OK turns on only when the name has non-whitespace
 * text and a device is chosen. When the dialog appears, focus moves to the name box.
 */
using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Forms.Common;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Forms.Stock
{
    /// <summary>
    /// ストックの新規作成
    /// </summary>
    public partial class CreateNewStockPopup : BaseDialog
    {
        #region プロパティ

        /// <summary>
        /// 入力されたストック名称のみをトリムしたもの
        /// </summary>
        public string InputStockName
        {
            // Trimming happens only here, so the text box keeps any surrounding spaces; "  abc "
            // reads as "abc".
            get { return stockNameTextBox.Text.Trim(); }
        }


        public DeviceIds SelectedDeviceId
        {
            // The checks run in a fixed order and the first checked button wins. With none checked
            // the result is Unknown, which SetEnabled treats as "no device chosen".
            get
            {
                if (catseye3RadioButton.Checked)
                    return DeviceIds.Catseye3;

                if (catseye2RadioButton.Checked)
                    return DeviceIds.Catseye2;

                if (caracalRadioButton.Checked)
                    return DeviceIds.Caracal;

                if (coyoteRadioButton.Checked)
                    return DeviceIds.Coyote;

                return DeviceIds.Unknown;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateNewStockPopup()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ボタンの使用状態設定
        /// </summary>
        private void SetEnabled()
        {
            // The raw text is tested here rather than InputStockName, but IsNullOrWhiteSpace
            // rejects "   " just as an empty trimmed name would.
            if (!String.IsNullOrWhiteSpace(stockNameTextBox.Text) && SelectedDeviceId != DeviceIds.Unknown)
            {
                // 入力された文字が空文字でない場合、かつデバイス形式のラジオボタンが
                // いすれかチェックがついた時のみ、ボタンを有効にする。
                okButton.Enabled = true;
            }
            else
            {
                // This branch also turns OK back off when the name is cleared after being valid.
                okButton.Enabled = false;
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ストック名テキストボックスの入力内容変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stockNameTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetEnabled();
            }
            catch (Exception ex)
            {
                // Errors are logged and also shown to the user here.
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }


        /// <summary>
        /// デバイス形式の選択肢変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceIdRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // All four radio buttons share this handler, and it recomputes from the current
                // state, so it does not matter which button raised the event.
                SetEnabled();
            }
            catch (Exception ex)
            {
                Logger.Error("例外発生", ex);
                MessagePopup.ErrorRaiseException(this, ex);
            }
        }

        /// <summary>
        /// フォームの表示後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateNewStockPopup_Shown(object sender, EventArgs e)
        {
            try
            {
                stockNameTextBox.Focus();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a focus failure is only logged, with no message
                // shown.
                Logger.Error("例外発生", ex);
            }
        }

        #endregion
    }
}
