/*
 * Holds one link between a group and a name card. The group is named by its kind and ID, the card
 * by NameCardId, and GroupOrder and NameCardOrder hold ordering numbers for each side. The
 * constructor starts strings empty and numbers at zero, and the setters store values unchanged,
 * null included.
 */
namespace LansaNo.Briterel.Common.Entity.Briterel {
	/// <summary>
	/// グループ管理
	/// </summary>
	public class GroupRelationData : BaseData {
		/// <summary>コンストラクター</summary>
		public GroupRelationData() {
			this.groupKind = 0;
			this.groupId = string.Empty;
			this.nameCardId = string.Empty;
			this.groupOrder = 0;
			this.nameCardOrder = 0;
		}
		private int groupKind;
		private string groupId;
		private string nameCardId;
		private int groupOrder;
		private int nameCardOrder;

		/// <summary>グループ種別</summary>
		public int GroupKind {
			get { return groupKind; }
			set {
				groupKind = value;
			}
		}
		/// <summary>グループID</summary>
		public string GroupId {
			get { return groupId; }
			set {
				groupId = value;
			}
		}
		/// <summary>名刺ID</summary>
		public string NameCardId {
			get { return nameCardId; }
			set {
				nameCardId = value;
			}
		}
		/// <summary>グループ順</summary>
		public int GroupOrder {
			get { return groupOrder; }
			set {
				groupOrder = value;
			}
		}
		/// <summary>名刺順</summary>
		public int NameCardOrder {
			get { return nameCardOrder; }
			set {
				nameCardOrder = value;
			}
		}

	}
}
