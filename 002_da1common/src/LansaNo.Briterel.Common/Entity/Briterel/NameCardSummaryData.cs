/*
 * Holds summary fields for a name card and exposes its update and creation times in several
 * display formats. Each formatted getter passes the raw time string through the ChangeFormat
 * extension, and the formatted setters send input through the same call before storing it. Setting
 * CreateTime clears the cached CreateDate and CoyoteCreateTime, and CreateDate is recomputed
 * lazily from CreateTime. String setters turn null into an empty string.
 */
using System;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Entity.Briterel {

	/// <summary>
	/// 名刺サマリー
	/// </summary>
	[Serializable]
	public class NameCardSummaryData : BaseData {
		/// <summary>コンストラクター</summary>
		public NameCardSummaryData() {
			this.nameCardId = string.Empty;
			this.userId = string.Empty;
			this.userName = string.Empty;
			this.deviceId = 0;
			this.serialNumber = string.Empty;
			this.updateTime = string.Empty;
			this.createTime = string.Empty;
		}
		private string nameCardId;
		private string userId;
		private string userName;
		private int deviceId;
		private string serialNumber;
		private string updateTime;
		private string createTime;
		/// <summary>
		/// Cache for CreateDate; protected so subclasses can reach it. The CreateTime setter
		/// empties it.
		/// </summary>
		protected string createDate;
		/// <summary>
		/// The constructor does not set this field, so CoyoteCreateTime reads null until it or
		/// CreateTime is assigned.
		/// </summary>
		private string coyoteCreateTime;

		/// <summary>名刺ID</summary>
		public string NameCardId {
			get { return nameCardId; }
			set {
				value = value ?? string.Empty;
				nameCardId = value;
			}
		}
		/// <summary>ユーザーID</summary>
		public string UserId {
			get { return userId; }
			set {
				value = value ?? string.Empty;
				userId = value;
			}
		}
		/// <summary>ユーザ名</summary>
		public string UserName {
			get { return userName; }
			set {
				value = value ?? string.Empty;
				userName = value;
			}
		}
		/// <summary>デバイスID</summary>
		public int DeviceId {
			get { return deviceId; }
			set {
				deviceId = value;
			}
		}
		/// <summary>製造番号</summary>
		public string SerialNumber {
			get { return serialNumber; }
			set {
				value = value ?? string.Empty;
				serialNumber = value;
			}
		}
		/// <summary>更新日時</summary>
		public string UpdateTime {
			get { return updateTime; }
			set {
				value = value ?? string.Empty;
				updateTime = value;
			}
		}
		/// <summary>
		/// フォーマットされた更新日時(yyyy/MM/dd HH:mm:ss)
		/// </summary>
		public string FormattedUpdateTime {
			get {
				return this.updateTime.ChangeFormat("yyyy/MM/dd HH:mm:ss");
			}
			set {
				value = value ?? string.Empty;
				// Empty input clears UpdateTime. Otherwise UpdateTime receives the slash-separated
				// reformatted value, or stays unchanged when reformatting gives an empty string.
				if (string.IsNullOrEmpty(value)) {
					UpdateTime = "";
					return;
				}
				value = value.ChangeFormat("yyyy/MM/dd HH:mm:ss");
				if (string.IsNullOrEmpty(value)) { return; }
				UpdateTime = value;
			}
		}
		public string FormattedUpdateTime3 {
			get {
				var f = this.updateTime.ChangeFormat("yyyy/MM/dd HH:mm:ss");
				// When formatting gives an empty string, the getter shows a placeholder of #
				// characters in the same layout.
				if (string.IsNullOrEmpty(f)) { return "####/##/## ##:##:##"; }
				return f;
			}
			set {
				value = value ?? string.Empty;
				if (string.IsNullOrEmpty(value)) {
					UpdateTime = "";
					return;
				}
				value = value.ChangeFormat("yyyy/MM/dd HH:mm:ss");
				if (string.IsNullOrEmpty(value)) { return; }
				UpdateTime = value;
			}
		}
		/// <summary>
		/// フォーマットされた更新日時(yyyy年MM月dd日　HH：mm：ss)
		/// </summary>
		public string FormattedUpdateTime2 {
			get {
				return this.updateTime.ChangeFormat("yyyy年MM月dd日\u3000HH：mm：ss");
			}
		}

		/// <summary>読み込みタイミング(作成日時)</summary>
		public string CreateTime {
			get { return createTime; }
			set {
				value = value ?? string.Empty;
				createTime = value;
				// Empties the cache so CreateDate recomputes from the new time; this also resets
				// CoyoteCreateTime.
				createDate = string.Empty;
				CoyoteCreateTime = string.Empty;
			}
		}
		/// <summary>
		/// フォーマットされた作成日(YYYYMMDD)
		/// </summary>
		public string CreateDate {
			get {
				// An empty CreateTime gives an empty result even if createDate was set directly.
				// Otherwise the yyyyMMdd form is computed once and kept until CreateTime changes.
				if (string.IsNullOrEmpty(createTime)) { return string.Empty; };
				if (string.IsNullOrEmpty(createDate)) {
					createDate = createTime.ChangeFormat("yyyyMMdd");
				}
				return createDate;
			}
			set {
				value = value ?? string.Empty;
				createDate = value;
			}
		}
		/// <summary>
		/// 名刺本体の読み込みタイミング
		/// </summary>
		public string CoyoteCreateTime {
			get { return coyoteCreateTime; }
			set {
				value = value ?? string.Empty;
				coyoteCreateTime = value;
			}
		}
		/// <summary>
		/// フォーマットされた作成日時(yyyy/MM/dd HH:mm:ss)
		/// </summary>
		public string FormattedCreateTime {
			get {
				return this.createTime.ChangeFormat("yyyy/MM/dd HH:mm:ss");
			}
			set {
				value = value ?? string.Empty;
				// Unlike the update-time setters, empty input is ignored rather than clearing the
				// value. A successful conversion goes through CreateTime, which also resets
				// CreateDate and CoyoteCreateTime.
				if (string.IsNullOrEmpty(value)) {
					return;
				}
				value = value.ChangeFormat("yyyy/MM/dd HH:mm:ss");
				if (string.IsNullOrEmpty(value)) { return; }
				CreateTime = value;
			}
		}
		/// <summary>
		/// フォーマットされた作成日時(yyyy年MM月dd日　HH：mm：ss)
		/// </summary>
		public string FormattedCreateTime2 {
			get {
				return this.createTime.ChangeFormat("yyyy年MM月dd日\u3000HH：mm：ss");
			}
		}
		public NameCardData BackData { get; set; }
	}
}
