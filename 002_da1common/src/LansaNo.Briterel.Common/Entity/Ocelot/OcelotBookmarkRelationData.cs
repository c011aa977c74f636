using System.Runtime.Serialization;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// ブックマーク紐付けデータ(ocelot接続用)
    /// </summary>
    [DataContract]
    public class OcelotBookmarkRelationData
    {
        /// <summary>
        /// 名刺ID
        /// </summary>
        [DataMember(Name = "card_id", Order = 1)]
        public string NameCardId { get; set; }
    }
}
