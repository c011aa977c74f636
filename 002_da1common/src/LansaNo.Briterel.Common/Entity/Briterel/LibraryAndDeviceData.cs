/*
 * Wraps one library, stock, Catseye2 box or device object as a node that can point to a parent
 * node, for example in a tree of libraries and devices. The node's kind is not stored; DataKind
 * derives it from the runtime type of Data, and DeviceId, DataId, DataName and NameCardCount
 * choose their source by that kind. Box nodes take their device ID from their parent. RootName and
 * RootPath climb the parent chain until they reach a device, a stock or the top node.
 */
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Catseye2;

namespace LansaNo.Briterel.Common.Entity.Briterel
{
  /// <summary>
  /// ライブラリ、デバイス管理データを表します。
  /// </summary>
  public class LibraryAndDeviceData
  {
    #region メンバ
    /// <summary>
    /// 親データを保持します。
    /// </summary>
    private LibraryAndDeviceData parentData;
    /// <summary>
    /// データを保持します。
    /// </summary>
    private object data;
    /// <summary>
    /// 選択状態を保持します。
    /// </summary>
    private bool _checked;
    /// <summary>
    /// シリアルNoを名前に含めた値を保持します。
    /// </summary>
    private string dataNameAddSerialNumber;
    #endregion メンバ

    #region プロパティ
    /// <summary>
    /// デバイスIDを取得します。
    /// </summary>
    public DeviceIds DeviceId
    {
      get
      {
        // Only stock nodes carry a device ID of their own; a box takes its parent's ID, and every
        // other kind, or a box with no parent, gives Unknown.
        DeviceIds result = DeviceIds.Unknown;
        if (DataKind == DataKind.Library)
        {
          result = DeviceIds.Unknown;
        }
        else if (DataKind == DataKind.Stock)
        {
          StockManagementData stockManagementData = this.data as StockManagementData;
          // The stored int is cast straight to DeviceIds, so values with no enum member pass
          // through unchanged.
          result = (DeviceIds)stockManagementData.DeviceId;
        }
        else if (DataKind == DataKind.Box)
        {
          if (ParentData == null)
          {
            result = DeviceIds.Unknown;
          }
          else
          {
            result = ParentData.DeviceId;
          }
        }
        else if (DataKind == DataKind.Device)
        {
          result = DeviceIds.Unknown;
        }
        else
        {
          result = DeviceIds.Unknown;
        }
        return result;
      } //end_get
    }

    /// <summary>
    /// 種類を取得します。
    /// </summary>
    public DataKind DataKind
    {
      get
      {
        DataKind result = Constants.DataKind.Unknown;
        // Checked by runtime type in this order; a null or unrelated Data object gives Unknown,
        // which the other properties treat as having no ID or name.
        if (data is LibraryManagementData)
        {
          result = Constants.DataKind.Library;
        }
        else if (data is StockManagementData)
        {
          result = Constants.DataKind.Stock;
        }
        else if (data is Catseye2BoxData)
        {
          result = Constants.DataKind.Box;
        }
        else if (data is DeviceManagementData)
        {
          result = Constants.DataKind.Device;
        }
        else
        {
          result = Constants.DataKind.Unknown;
        }
        return result;
      } //end_get
    }

    /// <summary>
    /// IDを取得します。
    /// </summary>
    public object DataId
    {
      get
      {
        string result = null;
        if (DataKind == Constants.DataKind.Library)
        {
          LibraryManagementData libraryManagementData = this.data as LibraryManagementData;
          result = libraryManagementData.LibraryId;
        }
        else if (DataKind == Constants.DataKind.Stock)
        {
          StockManagementData stockManagementData = this.data as StockManagementData;
          result = stockManagementData.StockId;
        }
        else if (DataKind == Constants.DataKind.Box)
        {
          Catseye2BoxData box = this.data as Catseye2BoxData;
          // The box ID is turned into a string so that every kind returns the same type through
          // this object property.
          result = box.BoxId.ToString();
        }
        else if (DataKind == Constants.DataKind.Device)
        {
          DeviceManagementData deviceManagementData = this.data as DeviceManagementData;
          result = deviceManagementData.SerialNumber;
        }
        else
        {
          result = null;
        }
        return result;
      } //end_get
    }

    /// <summary>
    /// 名前を取得します。
    /// </summary>
    public string DataName
    {
      get
      {
        string result = null;
        if (DataKind == Constants.DataKind.Library)
        {
          LibraryManagementData libraryManagementData = this.data as LibraryManagementData;
          result = libraryManagementData.LibraryName;
        }
        else if (DataKind == Constants.DataKind.Stock)
        {
          StockManagementData stockManagementData = this.data as StockManagementData;
          // For stocks with device ID 2 or 5, a set DataNameAddSerialNumber is appended in
          // parentheses. Example: "Sales" with "X1" shows as "Sales(X1)".
          if ((stockManagementData.DeviceId == 2 || stockManagementData.DeviceId == 5) && this.dataNameAddSerialNumber != null)
          {
            result = stockManagementData.StockName + "(" + this.dataNameAddSerialNumber + ")";
          }
          else
          {
            result = stockManagementData.StockName;
          }
        }
        else if (DataKind == Constants.DataKind.Box)
        {
          Catseye2BoxData box = this.data as Catseye2BoxData;
          result = box.Name;
        }
        else if(DataKind == Constants.DataKind.Device)
        {
          DeviceManagementData deviceManagementData = this.data as DeviceManagementData;
          result = deviceManagementData.DeviceName;
        }
        else
        {
          // Unknown kinds get the fixed label "デバイス".
          result = "デバイス";
        }

        return result;
      } //end_get
    }

    /// <summary>
    /// シリアルNoを名前に含めた値を取得または設定します。
    /// </summary>
    public string DataNameAddSerialNumber
    {
      get
      {
        return this.dataNameAddSerialNumber;
      }
      set
      {
        this.dataNameAddSerialNumber = value;
      }

    }

    /// <summary>
    /// 親データを取得または設定します。
    /// </summary>
    public LibraryAndDeviceData ParentData
    {
      get
      {
        return parentData;
      }
      set
      {
        this.parentData = value;
      }
    }

    /// <summary>
    /// データを取得または設定します。
    /// </summary>
    public object Data
    {
      get
      {
        return this.data;
      }
      set
      {
        this.data = value;
      }
    }

    /// <summary>
    /// ルートデータの名前を取得する。
    /// </summary>
    public string RootName
    {
      get
      {
        // Device nodes stop the climb with the fixed label; otherwise the name comes from the
        // topmost ancestor, or from this node when it has no parent.
        if (DataKind == Constants.DataKind.Device)
        {
          return "デバイス";
        } 

        if (ParentData != null)
        {
          return ParentData.RootName;
        }
        return DataName;
      } //end_get
    }

    /// <summary>
    /// ルートデータのパスを取得する。
    /// </summary>
    public string RootPath
    {
      get
      {
        // A device gives the folder containing its RootPath, a stock gives its own Path, and boxes
        // and libraries defer to their parent; with no parent the result is an empty string.
        if (DataKind == Constants.DataKind.Device)
        {
          DeviceManagementData deviceManagementData = Data as DeviceManagementData;
          return System.IO.Path.GetDirectoryName(deviceManagementData.RootPath);
        }

        if (DataKind == Constants.DataKind.Stock)
        {
          StockManagementData stock = Data as StockManagementData;
          return stock.Path;
        }

        if (ParentData != null)
        {
          return ParentData.RootPath;
        }
        return string.Empty;
      } //end_get
    }

    /// <summary>
    /// カード枚数を取得する。
    /// </summary>
    public int NameCardCount
    {
      get
      {
        // Library and unknown nodes report 0 rather than summing their children.
        int result = 0;
        if (DataKind == Constants.DataKind.Library)
        {
          result = 0;
        }
        else if (DataKind == Constants.DataKind.Stock)
        {
          StockManagementData stockManagementData = data as StockManagementData;
          result = stockManagementData.NameCardCount;
        }
        else if (DataKind == Constants.DataKind.Box)
        {
          Catseye2BoxData box = data as Catseye2BoxData;
          result = box.CardCount;
        }
        else if (DataKind == Constants.DataKind.Device)
        {
          DeviceManagementData deviceManagementData = data as DeviceManagementData;
          result = deviceManagementData.NameCardCount;
        }
        else
        {
          result = 0;
        }
        return result;
      } //end_get
    }
    
    /// <summary>
    /// 選択状態を取得または設定する。
    /// </summary>
    public bool Checked
    {
      get
      {
        return _checked;
      }
      set
      {
        _checked = value;
      }
    }
    #endregion プロパティ

    #region コンストラクタ
    public LibraryAndDeviceData()
    {
    }
    #endregion コンストラクタ
  }
}
