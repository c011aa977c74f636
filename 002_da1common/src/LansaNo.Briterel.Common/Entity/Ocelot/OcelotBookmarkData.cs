using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// ブックマークデータ
    /// </summary>
    [DataContract]
    public class OcelotBookmarkData
    {
        /// <summary>
        /// ブックマークID（新規作成時は 0 を指定する）
        /// </summary>
        [DataMember(Name = "bookmark_id", Order = 1)]
        public int BookmarkId { get; set; }

        /// <summary>
        /// ブックマーク名
        /// </summary>
        [DataMember(Name = "name", Order = 2)]
        public string BookmarkName { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember(Name = "display_show_order", Order = 3)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// 色コード（HEX文字列）
        /// </summary>
        [DataMember(Name = "color_code", Order = 4)]
        public string ColorCodeHexString { get; set; }

        /// <summary>
        /// 紐付けリスト
        /// </summary>
        [DataMember(Name = "ids", Order = 5)]
        public List<OcelotBookmarkRelationData> RelationList { get; set; }
    }
}
