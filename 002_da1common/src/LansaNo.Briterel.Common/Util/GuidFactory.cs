/*
 * Converts GUIDs between a 16-byte array in textual (big-endian) order and the lowercase dashed
 * string form, and creates new random GUID strings. GuidBytes and GuidString are inverses for any
 * GUID that is not all zeros.
 */
using System;
using System.Text;

namespace LansaNo.Briterel.Common.Util
{
  public static class GuidFactory
  {
    public static string CreateNewId()
    { 
      return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Bytes are written in array order, so byte 0 becomes the first two hex digits. Null input,
    /// input that is not 16 bytes long, or all-zero input yields null.
    /// </summary>
    public static string GuidString(byte[] bytes)
    {
      if(bytes == null || bytes.Length != 16)
      {
        return null;
      }

      bool isEmpty = true;

      foreach(byte b in bytes)
      {
        if(b != 0)
        {
          isEmpty = false;
          break;  
        }
      }

      if(isEmpty)
	  {
        return null;
	  }
	  
      StringBuilder sb = new StringBuilder();
      {
        for(int i = 0; i < 16; i++)
        {
          byte data = bytes[i];
          sb.Append(data.ToString("x2"));
          
          switch(i)
          {
            case 3: 
            case 5:
            case 7:
            case 9:
              sb.Append("-");
              break;
          }
        }
      }

      string guidString = sb.ToString();
      
      return guidString;
    }

    /// <summary>
    /// Guid.ToByteArray stores the first three groups little-endian, and reversing them gives the
    /// textual byte order that GuidString reads. Guid.Parse throws on null or malformed text.
    /// </summary>
    public static byte[] GuidBytes(string str)
    {
      byte[] bytes = Guid.Parse(str).ToByteArray();
      Array.Reverse(bytes, 0, 4);
      Array.Reverse(bytes, 4, 2);
      Array.Reverse(bytes, 6, 2);
      return bytes;
    }
  }
}
