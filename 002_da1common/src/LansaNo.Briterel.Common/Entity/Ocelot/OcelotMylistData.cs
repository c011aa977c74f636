using System.Collections.Generic;
using System.Runtime.Serialization;
using LansaNo.Briterel.Common.Entity.Ocelot;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// マイリストデータ
    /// </summary>
    [DataContract]
    public class OcelotMylistData
    {
        /// <summary>
        /// マイリストID（新規作成時は 0 を指定する）
        /// </summary>
        [DataMember(Name = "mylist_id", Order = 1)]
        public int MylistId { get; set; }

        /// <summary>
        /// マイリスト名
        /// </summary>
        [DataMember(Name = "name", Order = 2)]
        public string MylistName { get; set; }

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
        public List<OcelotMylistRelationData> RelationList { get; set; }
    }
}
