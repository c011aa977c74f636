using System.IO;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
  /// <summary>
  /// ライブラリ管理データを表します。
  /// </summary>
  public class LibraryManagementData : BaseData
  {
    #region メンバ
    /// <summary>
    /// ライブラリIDを保持します。
    /// </summary>
    private string libraryId;
    /// <summary>
    /// ライブラリ名を保持します。
    /// </summary>
    private string libraryName;
    /// <summary>
    /// パスを保持します。
    /// </summary>
    private string path;
    /// <summary>
    /// 表示順を保持します。
    /// </summary>
    private int displayOrder;
    #endregion メンバ

    #region プロパティ
    /// <summary>
    /// ライブラリIDを取得または設定します。
    /// </summary>
    public string LibraryId
    {
      get { return libraryId; }
      set { libraryId = value; }
    }

    /// <summary>
    /// ライブラリ名を取得または設定します。
    /// </summary>
    public string LibraryName
    {
      get { return libraryName; }
      set { libraryName = value; }
    }

    /// <summary>
    /// パスを取得または設定します。
    /// </summary>
    public string Path
    {
      get { return path; }
      set { path = value; }
    }

    /// <summary>
    /// 表示順を取得または設定します。
    /// </summary>
    public int DisplayOrder
    {
      get { return displayOrder; }
      set { displayOrder = value; }
    }

    /// <summary>
    /// 変更前のライブラリ名を取得または設定します。
    /// </summary>
    public string BeforeLibraryName { get; set; }

    #endregion プロパティ

    #region コンストラクタ
    /// <summary>
    /// 初期化します。
    /// </summary>
    public LibraryManagementData()
    {
      // Strings start empty rather than null. BeforeLibraryName is not set here, so it stays null
      // until assigned, and callers comparing names must allow for that.
      libraryId = string.Empty;
      libraryName = string.Empty;
      path = string.Empty;
      displayOrder = 0;
    }

    #endregion コンストラクタ
  }
}
