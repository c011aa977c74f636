/*
 * Holds one attribute value of a name card together with the card ID, attribute kind and attribute
 * number it belongs to. The constructor starts strings empty and numbers at zero, and the setters
 * store values exactly as given, null included.
 */
using System;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Entity.Briterel {

	/// <summary>
	/// 名刺属性
	/// </summary>
	[Serializable]
	public class NameCardAttributeData : BaseData {
		/// <summary>コンストラクター</summary>
		public NameCardAttributeData() {
			this.nameCardId = string.Empty;
			this.attributeKind = 0;
			this.attributeNumber = 0;
			this.attributeValue = string.Empty;
		}
		private string nameCardId;
		private int attributeKind;
		private int attributeNumber;
		private string attributeValue;

		/// <summary>名刺ID</summary>
		public string NameCardId {
			get { return nameCardId; }
			set {
				nameCardId = value;
			}
		}
		/// <summary>属性種別</summary>
		public int AttributeKind {
			get { return attributeKind; }
			set {
				attributeKind = value;
			}
		}
		/// <summary>属性番号</summary>
		public int AttributeNumber {
			get { return attributeNumber; }
			set {
				attributeNumber = value;
			}
		}
		/// <summary>属性値</summary>
		public string AttributeValue {
			get { return attributeValue; }
			set {
				attributeValue = value;
			}
		}

	}
}
