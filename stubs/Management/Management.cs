// 置き換え（stubs/）: Windows の WMI（System.Management.dll）の代わり。Mono の System.Management は問い合わせで
// NotImplementedException を投げるため、WmiExecutor（Model/Wmi の表）が使うものだけを同じ名前とバージョン（4.0.0.0）で持つ。
// このマシンには WMI の管理対象（USB のディスク、論理ディスク、PnP 機器）がないため、どの問い合わせも何も見つけない。
// Mono は GAC のものより先に、プログラムの横のこのアセンブリを読み込む。
using System.Collections;
using System.ComponentModel;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Management
{
    /// <summary>WMI の問い合わせ（WQL）を実行する</summary>
    public class ManagementObjectSearcher : Component
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        /// <summary>問い合わせを実行する（何も見つからない）</summary>
        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection();
        }
    }

    /// <summary>問い合わせの結果（常に空）</summary>
    public class ManagementObjectCollection : IEnumerable
    {
        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>結果を順に返す</summary>
        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            public ManagementBaseObject Current { get { throw new InvalidOperationException(); } }

            object IEnumerator.Current { get { return this.Current; } }

            public bool MoveNext()
            {
                return false;
            }

            public void Reset()
            {
            }

            public void Dispose()
            {
            }
        }
    }

    /// <summary>WMI のインスタンス</summary>
    public class ManagementBaseObject : Component
    {
        public PropertyDataCollection Properties { get { return null; } }
    }

    /// <summary>WMI のインスタンス（問い合わせの結果の要素）</summary>
    public class ManagementObject : ManagementBaseObject
    {
    }

    /// <summary>インスタンスのプロパティの一覧</summary>
    public class PropertyDataCollection
    {
        public PropertyData this[string propertyName] { get { return null; } }
    }

    /// <summary>インスタンスのプロパティ</summary>
    public class PropertyData
    {
        public object Value { get { return null; } }
    }
}
