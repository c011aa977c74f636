/*
 * Holds an inclusive integer range: on 1–5, IsContains(5) is true, on 1–4 false; when MinValue
 * exceeds MaxValue nothing is contained.
 */
using System;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
	/// <summary>
	/// 値の範囲情報
	/// </summary>
	public class ValueRange
	{

		public Int32 MinValue { get; set; }
		public Int32 MaxValue { get; set; }

		public ValueRange(Int32 minValue, Int32 maxValue)
		{
			this.MinValue = minValue;
			this.MaxValue = maxValue;
		}

		public Boolean IsContains(Int32 value)
		{
			if (this.MinValue <= value && value <= this.MaxValue)
			{
				return true;
			}
			return false;
		}
	}
}
