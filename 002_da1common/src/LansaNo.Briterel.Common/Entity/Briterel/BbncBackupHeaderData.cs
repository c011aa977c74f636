/*
 * Carries header values as plain properties over private fields, with no checks or conversions;
 * strings and the offset list stay null and the three counts stay zero until a caller sets them.
 */
using System.Collections.Generic;
namespace LansaNo.Briterel.Common.Entity.Briterel
{
	public class BbncBackupHeaderData : BaseData
	{
		private string identify;
		private string partNumber;
		private string serialNumber;
		private string password;
		/// <summary>
		/// Kept as text exactly as given; nothing here parses or checks its format.
		/// </summary>
		private string createTime;
		private int nameCardCount;
		private int fileCount;
		private int beforeDataSize;
		private List<int> offset;
		public string Identify
		{
			get
			{
				return this.identify;
			}
			set
			{
				this.identify = value;
			}
		}
		public string PartNumber
		{
			get
			{
				return this.partNumber;
			}
			set
			{
				this.partNumber = value;
			}
		}
		public string SerialNumber
		{
			get
			{
				return this.serialNumber;
			}
			set
			{
				this.serialNumber = value;
			}
		}
		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}
		public string CreateTime
		{
			get
			{
				return this.createTime;
			}
			set
			{
				this.createTime = value;
			}
		}
		public int NameCardCount
		{
			get
			{
				return this.nameCardCount;
			}
			set
			{
				this.nameCardCount = value;
			}
		}
		public int FileCount
		{
			get
			{
				return this.fileCount;
			}
			set
			{
				this.fileCount = value;
			}
		}
		public int BeforeDataSize
		{
			get
			{
				return this.beforeDataSize;
			}
			set
			{
				this.beforeDataSize = value;
			}
		}
		/// <summary>
		/// Get hands out the stored list itself and set keeps the caller's reference, so edits
		/// through either side change this object's offsets.
		/// </summary>
		public List<int> Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}
	}
}
