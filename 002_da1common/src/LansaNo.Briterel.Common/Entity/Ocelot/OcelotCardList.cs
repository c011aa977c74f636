using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// 名刺リスト取得用クラス
    /// </summary>
    [DataContract]
    public class OcelotCardList
    {
        /// <summary>
        /// リスト
        /// </summary>
        [DataMember(Name = "cards", Order = 1)]
        public List<OcelotCardData> Items { get; set; }
    }
}
