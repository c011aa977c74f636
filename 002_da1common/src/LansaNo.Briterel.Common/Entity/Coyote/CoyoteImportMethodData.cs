/*
 * Holds one import setting (a key, an import method, a row, a group and a sub-index) and converts
 * it to and from a single tab-separated line. RowIndex and SubIndex are kept consistent through
 * two lookup tables on NameCardData. Setting SubIndex derives the row, and setting RowIndex resets
 * a sub-index the row's entry does not contain to that entry's MinValue.
 */
using System;
using LansaNo.Briterel.Common.Entity.Briterel;

namespace LansaNo.Briterel.Common.Entity.Coyote
{
    public class CoyoteImportMethodData
    {
        public CoyoteImportMethodData()
        {
            Key = string.Empty;
            ImportMethod = CoyoteImportMethods.Unknown;
            RowIndex = -1;
            GroupIndex = -1;
        }
        /// <summary>
        /// Skips the default constructor, so every value comes from the string; with only four
        /// fields, SubIndex stays 0 unless the row's table entry excludes 0.
        /// </summary>
        public CoyoteImportMethodData(string serializedString)
        {
            Deserialize(serializedString);
        }
        /// <summary>
        /// Example: Key "A" with RowIndex -1, GroupIndex -1 and SubIndex 0 gives "A", the method's
        /// integer, "-1", "-1" and "0" joined by tabs. A tab inside Key would shift every later
        /// field when the line is read back.
        /// </summary>
        public string Serialize()
        {
            string result = string.Empty;
            result += Key;
            result += "\t";
            result += ((int)ImportMethod).ToString();
            result += "\t";
            result += RowIndex.ToString();
            result += "\t";
            result += GroupIndex.ToString();
            result += "\t";
            result += SubIndex.ToString();
            return result;
        }
        /// <summary>
        /// Throws on fewer than four fields or on non-numeric parts. RowIndex is set before
        /// SubIndex, so when a fifth field exists the SubIndex setter overwrites the row with its
        /// table value, or with 0 if the sub-index is out of range.
        /// </summary>
        public void Deserialize(string serializedString)
        {
            string[] splits = serializedString.Split('\t');
            Key = splits[0];
            ImportMethod = (CoyoteImportMethods)int.Parse(splits[1]);
            RowIndex = int.Parse(splits[2]);
            GroupIndex = int.Parse(splits[3]);
            if (splits.Length > 4)
            {
                SubIndex = int.Parse(splits[4]);
            }
        }
        public CoyoteImportMethods ImportMethod
        {
            get;
            set;
        }
        public string Key
        {
            get;
            set;
        }
        private int rowIndex;
        public int RowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
                if (0 <= rowIndex
                && rowIndex < NameCardData.CoyoteRowIndexToSubIndexTable.Length
                && !NameCardData.CoyoteRowIndexToSubIndexTable[rowIndex].IsContains(subIndex))
                {
                    //枠ごとに有効な値
                    subIndex = NameCardData.CoyoteRowIndexToSubIndexTable[rowIndex].MinValue;
                }
            }
        }
        private int subIndex;
        public int SubIndex
        {
            get
            {
                return subIndex;
            }
            set
            {
                subIndex = value;
                if (subIndex < 0 || NameCardData.CoyoteSubIndexToRowIndexTable.Length <= subIndex)
                {
                    rowIndex = 0;
                }
                else
                {
                    rowIndex = NameCardData.CoyoteSubIndexToRowIndexTable[subIndex];
                }
            }
        }
        public int GroupIndex
        {
            get;
            set;
        }
    }
}
