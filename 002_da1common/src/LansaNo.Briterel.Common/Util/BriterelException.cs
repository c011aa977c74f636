using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Util
{
	/// <summary>
	/// フェリダエの独自Exceptionのベースになります
	/// </summary>
	[Serializable]
	public class BriterelException : System.Exception
	{
		/// <summary>フェリダエのエラーコード</summary>
		BriterelErrorCode errorCode;
		/// <summary>ファイル名等のエラー追加情報</summary>
		string appendix;

		/// <summary>
		/// フェリダエのエラーコード
		/// </summary>
		public BriterelErrorCode ErrorCode
		{
			get { return this.errorCode; }
		}
		/// <summary>
		/// ファイル名等のエラー追加情報
		/// </summary>
		public string Appendix
		{
			get { return this.appendix; }
		}
		/// <summary>
		/// フェリダエ独自のExceptionを新規生成します
		/// </summary>
		/// <param name="errorCode">フェリダエのエラーコード</param>
		public BriterelException(BriterelErrorCode errorCode)
		{
			this.errorCode = errorCode;
			// With this constructor Appendix is an empty string, never null. The two constructors
			// that take appendix store it as passed, null included.
			this.appendix = string.Empty;
		}
		/// <summary>
		/// フェリダエ独自のExceptionを新規生成します
		/// </summary>
		/// <param name="errorCode">フェリダエのエラーコード</param>
		/// <param name="appendix">ファイル名等の追加情報</param>
		public BriterelException(BriterelErrorCode errorCode, string appendix)
		{
			this.errorCode = errorCode;
			this.appendix = appendix;
		}

		/// <summary>
		/// フェリダエ独自のExceptionを新規生成します
		/// </summary>
		/// <param name="errorCode">フェリダエのエラーコード</param>
		/// <param name="appendix">ファイル名等の追加情報</param>
		/// <param name="innerException">内部例外</param>
		public BriterelException(BriterelErrorCode errorCode, string appendix, System.Exception innerException)
			: base("", innerException)
		{
			// The base message is empty. The error is carried by errorCode and appendix, and
			// ToString prints both.
			this.errorCode = errorCode;
			this.appendix = appendix;
		}

		/// <summary>
		/// ToString関数のオーバーライドです
		/// </summary>
		/// <returns>文字列</returns>
		public override string ToString()
		{
			// Prints the code and appendix on their own lines, then the base text: type, message,
			// inner exception and stack trace.
			return string.Format("errorCode={0}:\nappendix ={1}\n{2}",
				errorCode, appendix, base.ToString());
		}
	}
}
