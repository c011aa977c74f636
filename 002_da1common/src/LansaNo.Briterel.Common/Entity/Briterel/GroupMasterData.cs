/*
 * Holds one group master row and maps its stored color code onto a fixed palette chosen by the
 * group kind. The color code is a decimal index kept in the same field as SubGroupId. Color parses
 * that index and looks it up through GetColors, and ColorCodeString, ColorCodeHexString and
 * GroupNameWithColoCode format the result. The hex setter works the other way, from an RRGGBB
 * string back to an index. CompareTo orders groups by kind, display order, ID and formatted color.
 */
using System;
using System.Drawing;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Entity.Briterel {

	/// <summary>
	/// グループマスター
	/// </summary>
	[Serializable]
	public class GroupMasterData : BaseData {
		/// <summary>コンストラクター</summary>
		public GroupMasterData() {
			this.groupId = string.Empty;
			this.groupKind = 0;
			this.groupName = string.Empty;
			this.displayOrder = 0;
			this.subGroupId = string.Empty;
		}
		private string groupId;
		private int groupKind;
		private string groupName;
		private int displayOrder;
		/// <summary>
		/// Backs both SubGroupId and ColorCode, so writing either property replaces the value the
		/// other returns.
		/// </summary>
		private string subGroupId;

		/// <summary>グループID</summary>
		public string GroupId {
			get { return groupId; }
			set {
				groupId = value;
			}
		}
		/// <summary>グループ種別</summary>
		public int GroupKind {
			get { return groupKind; }
			set {
				groupKind = value;
			}
		}
		/// <summary>グループ名</summary>
		public string GroupName {
			get { return groupName; }
			set {
				groupName = value;
			}
		}
		/// <summary>グループ並び順</summary>
		public int DisplayOrder {
			get { return displayOrder; }
			set {
				displayOrder = value;
			}
		}
		/// <summary>グループサブID</summary>
		public string SubGroupId {
			get { return subGroupId; }
			set {
				subGroupId = value;
			}
		}
		/// <summary>グループ分類コード</summary>
		public string ColorCode {
			get { return subGroupId; }
			set {
				subGroupId = value;
			}
		}
		/// <summary>
		/// Formats the palette color as upper-case hex in brackets; for example R=255, G=0, B=16
		/// gives "[FF0010]". The result is empty when Color is null.
		/// </summary>
		public string ColorCodeString {
			get {
				Color? c = Color;
				if (!c.HasValue) { return string.Empty; }
				return "[" + c.Value.R.ToString("X2") + c.Value.G.ToString("X2") + c.Value.B.ToString("X2") + "]";
			}
		}
		/// <summary>
		/// Unlike ColorCodeString, this falls back to the first palette entry when the stored index
		/// is missing or out of range, and it has no brackets. It is empty only when the group kind
		/// has no palette.
		/// </summary>
		public string ColorCodeHexString {
			get {
				Color? c = Color;
				if (!c.HasValue) {
					Color[] colors = GetColors((GroupKind)this.GroupKind);
					if (colors.Length == 0) { return string.Empty; }
					c = colors[0];
				}
				return c.Value.R.ToString("X2") + c.Value.G.ToString("X2") + c.Value.B.ToString("X2");
			}
			set {
				// Resets the index to 0 before validating, so a rejected value (null, wrong length
				// or a non-hex character) or a color absent from the palette leaves entry 0
				// selected.
				this.ColorCode = "0";
				if (string.IsNullOrEmpty(value)) { return; }
				if (value.Length != 6) { return; }
				// Only digits and a-f or A-F pass, so the int.Parse calls below never see an
				// invalid hex digit.
				foreach (char c in value) {
					if ('0' <= c && c <= '9') { continue; }
					if ('a' <= c && c <= 'f') { continue; }
					if ('A' <= c && c <= 'F') { continue; }
					return;
				}
				//RGBに変換
				//1桁目,2桁目で赤色
				string hex_R = value.Substring(0, 2);
				string hex_G = value.Substring(2, 2);
				string hex_B = value.Substring(4, 2);

				//RGBを16進数で指定
				int Int_Color_R = int.Parse(hex_R, System.Globalization.NumberStyles.HexNumber);
				int Int_Color_G = int.Parse(hex_G, System.Globalization.NumberStyles.HexNumber);
				int Int_Color_B = int.Parse(hex_B, System.Globalization.NumberStyles.HexNumber);
				System.Drawing.Color setColor =
					System.Drawing.Color.FromArgb(Int_Color_R, Int_Color_G, Int_Color_B);
				// Linear search for an exact Color match; the first hit is stored as a decimal
				// index, so a match at position 3 sets ColorCode to "3".
				for (int i = 0; i < GetColors((GroupKind)this.GroupKind).Length; i++) {
					if (GetColors((GroupKind)this.GroupKind)[i] == setColor) {
						this.ColorCode = i.ToString();
						return;
					}
				}
			}
		}
		public string GroupNameWithColoCode {
			get {
				return ColorCodeString + GroupName;
			}
		}
		public Color? Color {
			get {
				// Gives null when the code is empty, not an integer, or outside 0..Length-1 of the
				// kind's palette. A kind with no palette therefore always yields null.
				if (string.IsNullOrEmpty(ColorCode)) { return null; }
				int ix;
				if (!int.TryParse(ColorCode, out ix)) { return null; }
				if (ix < 0 || GetColors((GroupKind)this.GroupKind).Length <= ix) { return null; }
				return GetColors((GroupKind)this.GroupKind)[ix];
			}

		}
		/// <summary>
		/// グループ種別とカラーコードに対応したColor配列を取得する。
		/// </summary>
		/// <param name="grouoKind"></param>
		/// <returns></returns>
		public static Color[] GetColors(GroupKind grouoKind) {
			// Returns the static palette arrays themselves rather than copies; any other kind gets
			// a new empty array.
			if (grouoKind == LansaNo.Briterel.Common.Constants.GroupKind.Bookmark) {
				return BookmarkColors;
			} else if (grouoKind == LansaNo.Briterel.Common.Constants.GroupKind.MyList) {
				return MyListColors;
			}
			return new Color[] { };
		}


		/// <summary>
		/// Each palette holds nine entries, so valid indexes run from 0 to 8.
		/// </summary>
		static readonly Color[] BookmarkColors = new Color[] {
			System.Drawing.Color.FromArgb(0x50, 0xB0, 0x40),
			System.Drawing.Color.FromArgb(0xC8, 0x28, 0x28),
			System.Drawing.Color.FromArgb(0x30, 0x78, 0xF0),
			System.Drawing.Color.FromArgb(0x80, 0x68, 0xC0),
			System.Drawing.Color.FromArgb(0x48, 0x48, 0x48),
			System.Drawing.Color.FromArgb(0xE0, 0x78, 0xA0),
			System.Drawing.Color.FromArgb(0x68, 0xA8, 0xE8),
			System.Drawing.Color.FromArgb(0xE8, 0x70, 0x18),
			System.Drawing.Color.FromArgb(0xE0, 0xD8, 0x40),
		};
		static readonly Color[] MyListColors = new Color[] {
			System.Drawing.Color.FromArgb(0x18, 0x58, 0x10),
			System.Drawing.Color.FromArgb(0x78, 0x18, 0x18),
			System.Drawing.Color.FromArgb(0x20, 0x60, 0xC0),
			System.Drawing.Color.FromArgb(0x48, 0x30, 0x88),
			System.Drawing.Color.FromArgb(0x48, 0x48, 0x50),
			System.Drawing.Color.FromArgb(0xA8, 0x40, 0x68),
			System.Drawing.Color.FromArgb(0x38, 0x78, 0xB8),
			System.Drawing.Color.FromArgb(0xC0, 0x40, 0x00),
			System.Drawing.Color.FromArgb(0x78, 0x70, 0x18),
		};
		public bool Checked {
			get {
				return _checked;
			}
			set {
				_checked = value;
			}
		}

		private bool _checked;

		public int NameCardCount {
			get {
				return nameCardCount;
			}
			set {
				nameCardCount = value;
			}
		}

		private int nameCardCount;


		/// <summary>属性1</summary>
		public string Attribute1 {
			get;
			set;
		}


		/// <summary>
		/// ソートする場合のキー比較メソッド
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int CompareTo(object obj) {
			// A null argument or one that is not GroupMasterData makes this instance compare as
			// greater.
			if (obj == null) { return 1; }
			GroupMasterData obj2 = obj as GroupMasterData;
			if (obj2 == null) { return 1; }

			//グループ種別
			int result = this.groupKind.CompareTo(obj2.groupKind);
			if (result != 0) { return result; }
			//表示優先度
			result = this.displayOrder.CompareTo(obj2.displayOrder);
			if (result != 0) { return result; }

			// Ties on kind and display order fall to the group ID, then to the formatted color,
			// and finally to BaseData.CompareTo.
			result = this.groupId.CompareTo(obj2.groupId);
			if (result != 0) { return result; }
			result = this.ColorCodeString.CompareTo(obj2.ColorCodeString);
			if (result != 0) { return result; }

			return base.CompareTo(obj);
		}
	}
}
