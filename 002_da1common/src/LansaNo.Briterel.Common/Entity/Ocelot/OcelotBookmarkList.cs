using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// ブックマークリスト取得用クラス
    /// </summary>
    [DataContract]
    public class OcelotBookmarkList
    {
        /// <summary>
        /// リスト
        /// </summary>
        [DataMember(Name = "bookmarks", Order = 1)]
        public List<OcelotBookmarkData> Items { get; set; }
    }
}
