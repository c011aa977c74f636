using System.Runtime.Serialization;

namespace LansaNo.Briterel.Common.Entity.Ocelot
{
    /// <summary>
    /// DROPBOXの情報
    /// </summary>
    [DataContract]
    public class OcelotDropboxInfo
    {
        /// <summary>
        /// 個人情報
        /// </summary>
        [DataMember(Name = "personal", IsRequired = false)]
        public OcelotDropboxInfoDetail Personal { get; set; }

        /// <summary>
        /// 業務情報
        /// </summary>
        [DataMember(Name = "business", IsRequired = false)]
        public OcelotDropboxInfoDetail Business { get; set; }
    }

    /// <summary>
    /// DROPBOXのフォルダパス・ホスト
    /// </summary>
    [DataContract]
    public class OcelotDropboxInfoDetail
    {
        /// <summary>
        /// フォルダパス
        /// </summary>
        [DataMember(Name = "path")]
        public string Path { get; set; }

        /// <summary>
        /// ホスト
        /// </summary>
        [DataMember(Name = "host")]
        public string Host { get; set; }
    }
}
