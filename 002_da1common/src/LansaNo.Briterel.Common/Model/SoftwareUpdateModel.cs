/*
 * Asks a version-check server for the latest software version of a product part number and returns
 * the parsed answer. GetLatestVersionData posts the part number as a URL-encoded form field and
 * reads the whole response as UTF-8 text. It then copies values from the XML root's child elements
 * into a new VersionCheckData and stamps the part number on it. Any failure during the HTTP
 * exchange becomes one exception carrying the HTTP timeout error code, while XML parse errors are
 * not wrapped.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Web;
using LansaNo.Briterel.Common.Properties;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Model
{
	/// <summary>ソフトウェア更新管理Model</summary>
	public class SoftwareUpdateModel
	{
		#region メソッド
		/// <summary>ソフトウェア最新バージョンデータを取得する</summary>
		/// <param name="partNumber">製品型番</param>
		/// <returns>ソフトウェア最新バージョンデータ</returns>
		public Entity.Briterel.VersionCheckData GetLatestVersionData(string partNumber)
		{
			string target = SendRequest(partNumber);

			// レスポンスを解析
			VersionCheckData resData = ParseVersionCheckResponse(target);
			// Set after parsing because the parser reads no part number from the response.
			resData.PartNumber = partNumber;
			return resData;
		}
		#endregion

		#region プライベートメソッド
		/// <summary>リクエストを送信する</summary>
		/// <param name="partNumber">製品型番</param>
		/// <returns>応答XMLファイル内容</returns>
		private string SendRequest(string partNumber)
		{
			try
			{
				// エンコード
				Encoding encoding = Encoding.GetEncoding("UTF-8");

				// 送信データを作成
				byte[] postData = MakePostData(encoding, partNumber);


				string url = AppSettings.VersionCheckUrl;
				// URLからリクエストを作成
				WebRequest request = WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = postData.Length;
				// The timeout comes from settings in milliseconds, and exceeding it throws into
				// the catch below.
				request.Timeout = AppSettings.VersionCheckRequestTimeoutMsec;

				// POSTデータを書き込む
				using(Stream reqStream = request.GetRequestStream()){
					reqStream.Write(postData, 0, postData.Length);
					reqStream.Close();
				}

				// Responseオブジェクトを取得
				WebResponse response = request.GetResponse();
				// 応答データを取得し、ストリームを作成
				using (Stream resStream = response.GetResponseStream())
				{
					// バイト配列をコードに変換するクラス
					StreamReader sr = new StreamReader(resStream, encoding);
					// The whole body is read as one UTF-8 string for the XML parser.
					string buf = sr.ReadToEnd();
					sr.Close();

					return buf;
				}
			}
			catch (Exception ex)
			{
				// HTTPリクエスト時にエラーが発生しました。
				// 時間をおいてやり直してください。
				throw new BriterelException(BriterelErrorCode.HttpRequestTimeout, "", ex);
			}
		}


		/// <summary>送信データを作る</summary>
		/// <param name="encoding">文字エンコーディング</param>
		/// <param name="partnum">製品型番</param>
		/// <returns>送信データ</returns>
		private byte[] MakePostData(Encoding encoding, string partnum)
		{
			// URLエンコードされた文字列を作る
			string encstr = HttpUtility.UrlEncode(partnum, encoding);

			// For example, "AB 1" becomes "partnum=AB+1"; after URL encoding only ASCII characters
			// remain, so the ASCII bytes below equal their UTF-8 bytes.
			string postData = "partnum=" + encstr;

			// 文字コードを変換する
			byte[] postDataBytes = Encoding.ASCII.GetBytes(postData);
			return postDataBytes;
		}


		/// <summary>サーバ応答データを解析する</summary>
		/// <param name="target">サーバ応答データ</param>
		/// <returns>ソフトウェア更新情報データ</returns>
		private VersionCheckData ParseVersionCheckResponse(string target)
		{
			VersionCheckData resData = new VersionCheckData();

			//バージョンチェック応答XMLパース
			XmlDocument xd = new XmlDocument();
			// With no resolver, external DTDs and entities named in the response are not fetched.
			xd.XmlResolver = null;
			xd.LoadXml(target);
			XmlElement xe = xd.DocumentElement;

			if (xe.HasChildNodes)
			{
				// Only direct children of the root are read and names match case-sensitively.
				// Unknown elements are ignored, a missing element leaves its property unset, and a
				// repeated element keeps its last value.
				foreach (XmlNode node in xe.ChildNodes)
				{
					if (node.Name == "result")
					{
						resData.Result = node.InnerText;
					}
					if (node.Name == "versioncode")
					{
						resData.VersionCode = node.InnerText;
					}
					if (node.Name == "versionname")
					{
						resData.VersionName = node.InnerText;
					}
					if (node.Name == "url")
					{
						resData.Url = node.InnerText;
					}
					if (node.Name == "updatetime")
					{
						resData.UpdateTime = node.InnerText;
					}
					if (node.Name == "rescode")
					{
						resData.ResponseCode = node.InnerText;
					}
				}
			}

			return resData;
		}


		#endregion
	}
}
