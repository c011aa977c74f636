using System;
using System.Text;

namespace LansaNo.Briterel.Common.Constants
{
    /// <summary>
    /// Gmail CSVファイルの定数。
    /// </summary>
    public static class GmailCsvFileConstants
    {
        /// <summary>
        /// Gmail CSVファイルのエンコーディングを表す文字列を取得します。
        /// </summary>
        public const string Encoding = "Unicode";

        /// <summary>
        /// Gmail CSVファイルのデータセパレーターを表す文字列を取得します。
        /// </summary>
        public const string Separater = " ::: ";
        
        /// <summary>
        /// Gmail CSVファイルの項目名を表す文字列配列を取得します。
        /// </summary>
        public static readonly string[] HeaderText =
        {
            "Name",
            "Given Name",
            "Additional Name",
            "Family Name",
            "Yomi Name",
            "Given Name Yomi",
            "Additional Name Yomi",
            "Family Name Yomi",
            "Name Prefix",
            "Name Suffix",
            "Initials",
            "Nickname",
            "Short Name",
            "Maiden Name",
            "Birthday",
            "Gender",
            "Location",
            "Billing Information",
            "Directory Server",
            "Mileage",
            "Occupation",
            "Hobby",
            "Sensitivity",
            "Priority",
            "Subject",
            "Notes",
            "Group Membership",
            "E-mail 1 - Type",
            "E-mail 1 - Value",
            "E-mail 2 - Type",
            "E-mail 2 - Value",
            "Phone 1 - Type",
            "Phone 1 - Value",
            "Phone 2 - Type",
            "Phone 2 - Value",
            "Address 1 - Type",
            "Address 1 - Formatted",
            "Address 1 - Street",
            "Address 1 - City",
            "Address 1 - PO Box",
            "Address 1 - Region",
            "Address 1 - Postal Code",
            "Address 1 - Country",
            "Address 1 - Extended Address",
            "Organization 1 - Type",
            "Organization 1 - Name",
            "Organization 1 - Yomi Name",
            "Organization 1 - Title",
            "Organization 1 - Department",
            "Organization 1 - Symbol",
            "Organization 1 - Location",
            "Organization 1 - Job Description",
            "Website 1 - Type",
            "Website 1 - Value",
        };
    }
}
