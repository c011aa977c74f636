using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Constants.Catseye;
using LansaNo.Briterel.Common.Dao.Catseye;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Catseye;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Model.NameCard
{
    /// <summary>
    /// キャッツアイ（PITREC on PC）の名刺フォルダのモデル（読み込み専用）。
    /// フォルダには名刺ファイル（管理番号_シリアル番号.nc）と
    /// bookmark.nc、mylist.nc、PITREC_password.nc があります。
    /// </summary>
    public class CatseyeNameCardDatabaseModel : NameCardDatabaseModel
    {
        /// <summary>
        /// パスワードファイル名
        /// </summary>
        private const string PasswordFileName = "PITREC_password.nc";

        /// <summary>
        /// 名刺フォルダのパス
        /// </summary>
        private string rootPath;

        /// <summary>
        /// 読み込んだ名刺情報一覧
        /// </summary>
        private List<NameCardData> cachedNameCardList;

        /// <summary>
        /// ストックを開く場合のコンストラクタ
        /// </summary>
        /// <param name="stockData">ストック管理データ</param>
        internal CatseyeNameCardDatabaseModel(StockManagementData stockData)
            : base(stockData)
        {
            this.rootPath = Path.Combine(stockData.Path, stockData.StockName);
        }

        /// <summary>
        /// 機器を開く場合のコンストラクタ
        /// </summary>
        /// <param name="deviceData">デバイス管理データ</param>
        internal CatseyeNameCardDatabaseModel(DeviceManagementData deviceData)
            : base(deviceData)
        {
            this.rootPath = deviceData.RootPath;
        }

        /// <summary>
        /// 格納ディレクトリを取得する
        /// </summary>
        public override string RootPath
        {
            get { return this.rootPath; }
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public override string[] ItemNames
        {
            get
            {
                return new string[]
                {
                    "No.",
                    "スター",
                    "会社名",
                    "会社名読み",
                    "氏名",
                    "氏名読み",
                    "登録日",
                    "メモ",
                    "しおり",
                    "倉庫設定",
                    "マイリスト",
                    "閲覧履歴",
                    "名刺画像ファイル名（表面）",
                    "名刺画像ファイル名（裏面）"
                };
            }
        }

        /// <summary>
        /// 名刺の最大保存件数
        /// </summary>
        public override int NameCardSaveMaxCount
        {
            get { return CatseyeCommonConstants.NameCardSaveMaxCount; }
        }

        /// <summary>
        /// シリアル番号をパスワードファイルから取得する
        /// </summary>
        protected override string GetSerialNumber()
        {
            return this.ReadPasswordFile(0, 12);
        }

        /// <summary>
        /// キャッシュをクリアします。
        /// </summary>
        protected override void ClearCache()
        {
            this.cachedNameCardList = null;
        }

        /// <summary>
        /// キャッシュしている名刺情報一覧
        /// </summary>
        protected override List<NameCardData> CachedNameCardList
        {
            get { return this.cachedNameCardList; }
        }

        /// <summary>
        /// 名刺情報一覧を取得する
        /// </summary>
        public override List<NameCardData> GetNameCardList()
        {
            if (this.cachedNameCardList != null)
            {
                return this.cachedNameCardList;
            }
            List<NameCardData> list = new List<NameCardData>();
            foreach (string file in this.NameCardFiles)
            {
                using (CatseyeNameCardFileReader reader = new CatseyeNameCardFileReader(file))
                {
                    list.Add(this.CatseyeToBriterel(reader.Read()));
                }
            }
            this.cachedNameCardList = list;
            return list;
        }

        /// <summary>
        /// 名刺情報を取得する
        /// </summary>
        /// <param name="nameCardId">名刺ID（ファイル名）</param>
        public override NameCardData GetNameCardData(string nameCardId)
        {
            using (CatseyeNameCardFileReader reader = new CatseyeNameCardFileReader(this.GetFilePath(nameCardId)))
            {
                return this.CatseyeToBriterel(reader.Read());
            }
        }

        /// <summary>
        /// 名刺枚数
        /// </summary>
        public override int NameCardCount
        {
            get { return this.NameCardFiles.Count; }
        }

        /// <summary>
        /// マイ名刺枚数（キャッツアイはマイ名刺を持たない）
        /// </summary>
        public override int MyCardCount
        {
            get { return 0; }
        }

        /// <summary>
        /// 表面画像を取得する
        /// </summary>
        public override Image GetFrontImageOrg(NameCardData data)
        {
            return this.GetFrontImage(data);
        }

        /// <summary>
        /// 表面画像を取得する
        /// </summary>
        public override Image GetFrontImage(NameCardData data)
        {
            using (CatseyeNameCardFileReader reader = new CatseyeNameCardFileReader(this.GetFilePath(data.NameCardId)))
            {
                return reader.ReadFrontImage() ?? Resources.thumbnail_noimage;
            }
        }

        /// <summary>
        /// 裏面画像を取得する
        /// </summary>
        public override Image GetBackImageOrg(NameCardData data)
        {
            return this.GetBackImage(data);
        }

        /// <summary>
        /// 裏面画像を取得する（なければnull）
        /// </summary>
        public override Image GetBackImage(NameCardData data)
        {
            if (!data.HasBackImage)
            {
                return null;
            }
            using (CatseyeNameCardFileReader reader = new CatseyeNameCardFileReader(this.GetFilePath(data.NameCardId)))
            {
                return reader.ReadBackImage();
            }
        }

        /// <summary>
        /// しおり・マイリストの一覧を取得する（名刺に登録されている名前を登録順に集める）
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
        {
            List<GroupMasterData> list = new List<GroupMasterData>();
            foreach (NameCardData data in this.GetNameCardList())
            {
                foreach (GroupMasterData group in data.GetGroupMasterList(groupKind))
                {
                    if (list.Find(g => g.GroupName == group.GroupName) == null)
                    {
                        group.DisplayOrder = list.Count + 1;
                        list.Add(group);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// パスワードが設定されているかどうか
        /// </summary>
        public override bool PasswordCheck
        {
            get { return File.ReadAllBytes(Path.Combine(this.rootPath, PasswordFileName))[29] == 1; }
        }

        /// <summary>
        /// パスワード認証
        /// </summary>
        /// <param name="password">パスワード</param>
        public override bool Auth(string password)
        {
            return this.ReadPasswordFile(12, 17) == password;
        }

        #region 内部処理

        /// <summary>
        /// 名刺ファイルの一覧
        /// </summary>
        private List<string> NameCardFiles
        {
            get
            {
                List<string> files = new List<string>();
                foreach (string file in Directory.GetFiles(this.rootPath, "*_*.nc"))
                {
                    if (Path.GetFileName(file) != PasswordFileName)
                    {
                        files.Add(file);
                    }
                }
                files.Sort();
                return files;
            }
        }

        /// <summary>
        /// 名刺IDから名刺ファイルのパスを取得する
        /// </summary>
        private string GetFilePath(string nameCardId)
        {
            return Path.Combine(this.rootPath, nameCardId + ".nc");
        }

        /// <summary>
        /// パスワードファイルの指定位置の文字列を読み込む（終端以降はカット）
        /// </summary>
        private string ReadPasswordFile(int index, int length)
        {
            byte[] bytes = File.ReadAllBytes(Path.Combine(this.rootPath, PasswordFileName));
            string str = Encoding.GetEncoding("Shift_JIS").GetString(bytes, index, length);
            int end = str.IndexOf('\0');
            return end >= 0 ? str.Remove(end) : str;
        }

        /// <summary>
        /// キャッツアイ名刺情報を共通の名刺情報へ変換する
        /// </summary>
        private NameCardData CatseyeToBriterel(CatseyeNameCardData data)
        {
            NameCardData dest = new NameCardData();
            dest.NameCardId = Path.GetFileNameWithoutExtension(data.FileName);
            dest.DeviceId = (int)DeviceIds.Catseye;
            dest.CompanyName = data.CompanyName;
            dest.CompanyNameKana = data.CompanyNameKana;
            dest.Name = data.Name;
            dest.NameKana = data.NameKana;
            dest.Memo = data.Memo;
            dest.CreateTime = data.BookingDateString;
            dest.UpdateTime = data.ViewHistoryDateString;
            dest.Star = (data.StarMark == 1);
            dest.Enabled = (data.WarehouseMark == 0);
            dest.HasBackImage = (data.BackImageMark == 1);
            foreach (CatseyeBookmarkData bookmark in data.Bookmark)
            {
                dest.BookmarkList.Add(new GroupMasterData() { GroupId = bookmark.Name, GroupKind = (int)GroupKind.Bookmark, GroupName = bookmark.Name });
            }
            foreach (CatseyeMyListData mylist in data.MyList)
            {
                dest.MylistList.Add(new GroupMasterData() { GroupId = mylist.Name, GroupKind = (int)GroupKind.MyList, GroupName = mylist.Name });
            }
            return dest;
        }

        #endregion
    }
}
