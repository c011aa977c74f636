/*
 * Round-trips objects through BinaryFormatter byte arrays, treating null and empty as the same:
 * Serialize turns null into a zero-length array, and Deserialize turns null or empty input back
 * into null.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace LansaNo.Briterel.Common.Util
{
    public static class SerializeUtil
    {
        public static byte[] Serialize(object obj)
        {
            if (obj == null) { return new byte[0]; }

            // Any other object must be serializable, or BinaryFormatter throws
            // SerializationException.
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {

                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object Deserialize(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) { return null; }

            using (System.IO.MemoryStream ms =
                                new System.IO.MemoryStream(bytes))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                //逆シリアル化して渡す
                return f.Deserialize(ms);
            }
        }
    }
}
