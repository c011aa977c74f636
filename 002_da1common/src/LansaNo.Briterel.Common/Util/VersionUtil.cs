/*
 * Formats the executing assembly's version as a short string and compares dotted version strings
 * segment by segment.
 */
using System.Reflection;
using System;

namespace LansaNo.Briterel.Common.Util
{
  public static class VersionUtil
  {
    public static string CurrentVersionR
	{
	  get{
          Assembly assembly = Assembly.GetExecutingAssembly();
          Version version = assembly.GetName().Version;
          return ConvertToString(version);
	      }
	}

    public static string ConvertToString(Version version)
	{
        if (version.Revision > 0) {
            return string.Format("{0}.{1}{2}.{3:D02}",
                version.Major, version.Minor, version.Build, version.Revision);
          } else {
            return string.Format("{0}.{1}{2}",
                version.Major, version.Minor, version.Build);
          }
    }

    /// <summary>
    /// Uses the same format as ConvertToString but always leaves out Revision.
    /// </summary>
    public static string CurrentVersion
    {
      get{
          Assembly assembly = Assembly.GetExecutingAssembly();
          Version version = assembly.GetName().Version;
          return string.Format("{0}.{1}{2}",
              version.Major, version.Minor, version.Build);
	      }
	}

    /// <summary>
    /// A segment pair compares as integers when both parse and otherwise with String.CompareTo, and
    /// the first difference decides. If every shared segment matches, the string with more segments
    /// is greater: "1.10" &gt; "1.9" and "1.2" &lt; "1.2.0".
    /// </summary>
    public static int Compare(string x, string y) 
	{
      int result = 0;
      
      string[] xs = x.Split('.');
      string[] ys = y.Split('.');

      for(int i = 0; i < xs.Length && i < ys.Length; i++)
	  {
        int xx;
		int yy;
		
		if(int.TryParse(xs[i], out xx) && int.TryParse(ys[i], out yy))
		{
          result = xx.CompareTo(yy);
		  
		  if(result != 0)
		  {
            return result;
          }
		}
		else
		{
          result = xs[i].CompareTo(ys[i]);

		  if(result != 0)
		  {
            return result;
          }
		}
      }

      if(xs.Length > ys.Length)
	  {
        return 1;
	  }
	  else if(xs.Length < ys.Length)
	  {
        return -1;
	  }
	  else
	  {
        return 0;
      }
    }
  }
}
