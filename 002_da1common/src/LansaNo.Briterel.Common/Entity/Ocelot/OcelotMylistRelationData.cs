using System.Runtime.Serialization;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// マイリスト紐付けデータ(ocelot接続用)
    /// </summary>
    [DataContract]
    public class OcelotMylistRelationData
    {
        /// <summary>
        /// 名刺ID
        /// </summary>
        [DataMember(Name = "card_id", Order = 1)]
        public string NameCardId { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember(Name = "display_show_order", Order = 2)]
        public int DisplayOrder { get; set; }
    }
}
