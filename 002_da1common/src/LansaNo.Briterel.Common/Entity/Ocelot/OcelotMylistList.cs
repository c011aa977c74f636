using System.Runtime.Serialization;
using System.Collections.Generic;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// マイリストリスト取得用クラス
    /// </summary>
    [DataContract]
    public class OcelotMylistList
    {
        /// <summary>
        /// リスト
        /// </summary>
        [DataMember(Name = "mylists", Order = 1)]
        public List<OcelotMylistData> Items { get; set; }
    }
}
