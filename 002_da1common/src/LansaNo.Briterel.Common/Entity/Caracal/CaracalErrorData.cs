using System;
using LansaNo.Briterel.Common.Constants.Caracal;

namespace LansaNo.Briterel.Common.Entity.Caracal
{
    /// <summary>
    /// カラカルのエラー情報
    /// </summary>
    [Serializable]
    public class CaracalErrorData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">エラー状態</param>
        public CaracalErrorData(CaracalStatus status)
        {
            this.Status = status;
        }

        #region プロパティ

        /// <summary>
        /// エラー状態
        /// </summary>
        public CaracalStatus Status { get; set; }

        /// <summary>
        /// エラー時刻(yyyy/MM/dd HH:mm:ss)
        /// </summary>
        public string ErrorTime { get; set; }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// IPアドレス(USB接続の場合は空文字)
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// USB接続か否か
        /// </summary>
        public bool IsUsb { get; set; }

        #endregion
    }
}
