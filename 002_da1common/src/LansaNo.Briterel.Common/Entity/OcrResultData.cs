using System;
using LansaNo.Briterel.Common.Windows.Forms;

namespace LansaNo.Briterel.Common.Entity
{
	/// <summary>
	/// ＯＣＲ結果情報
	/// </summary>
	public class OcrResultData
	{

		/// <summary>
		/// 辞書キーを取得/設定する
		/// </summary>
		public String Key { get; set; }

		/// <summary>
		/// 辞書値を取得/設定する
		/// </summary>
		public String Value { get; set; }

		/// <summary>
		/// 使用可能キーを取得/設定する
		/// </summary>
		public AcceptKeys AcceptKeys { get; set; }

		/// <summary>
		/// 最大文字数を取得/設定する
		/// </summary>
		public Int32 MaxLength { get; set; }

		/// <summary>
		/// OcrResultDataのインスタンスを初期化する
		/// </summary>
		/// <param name="key">キーを取得する</param>
		/// <param name="value">値を取得する</param>
		/// <param name="acceptKeys">許可キーを取得する</param>
		/// <param name="maxLength">最大文字数を取得する</param>
		public OcrResultData(String key, String value, AcceptKeys acceptKeys, Int32 maxLength)
		{
			// Values are stored as given. Value is not cut to MaxLength, and a null key or value
			// is accepted.
			this.Key = key;
			this.Value = value;
			this.AcceptKeys = acceptKeys;
			this.MaxLength = maxLength;
		}
	}
}
