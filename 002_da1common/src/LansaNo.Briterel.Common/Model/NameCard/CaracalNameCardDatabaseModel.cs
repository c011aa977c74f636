/*
 * Persists business cards, their images, handwritten memos, group memberships and password
 * settings in a single database file per stock, built from the stock's path and name. One lazily
 * opened connection, owned by the settings DAO, is shared by the card, group-relation and
 * group-master DAOs; Close disposes all of them. Card reads go through an in-memory list loaded in
 * pages of 100, and every add, edit or delete updates that list and recomputes its row, sub,
 * group, card, star and creation-date positions. Positions marked as changed are written back as
 * attributes in Commit, just before the transaction is committed. Rollback, and Dispose which
 * rolls back first, discard the list so the next read reloads it from the database.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Entity.Coyote;
using LansaNo.Briterel.Common.Entity.Catseye2;
using System.IO;
using LansaNo.Briterel.Common.Dao.Briterel;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// カラカル用名刺データベースモデルクラス。
	/// </summary>
	public class CaracalNameCardDatabaseModel : NameCardDatabaseModel
	{
		#region カラカルのプロパティ

		/// <summary>
		/// True only while GetNameCardList is paging rows into the cache, so that OnAddNameCardData
		/// does not append to a list that is still loading.
		/// </summary>
		protected bool hasNextNameCardData;

		/// <summary>
		/// Null means not loaded; GetNameCardList fills it, ClearCache and Rollback reset it, and
		/// the add, edit and delete handlers keep it in step with the database while it is loaded.
		/// </summary>
		protected List<NameCardData> cachedNameCardList;
		protected override List<NameCardData> CachedNameCardList
		{
			get
			{
				return this.cachedNameCardList;
			}
		}

		#endregion

		#region DBコネクション操作

		/// <summary>
		/// Owns the database connection; the other three DAOs are built on its Connection, so it
		/// must be created first in Open.
		/// </summary>
		private DatabaseSettingsDao databaseSettingsDao;
		protected NameCardDao nameCardDao;
		protected GroupRelationDao groupRelationDao;
		protected GroupMasterDao groupMasterDao;
		private DriveInfo driveInfo;
		/// <summary>
		/// Full path of the database file, set in the constructor and used by Open, CreateDatabase
		/// and RootPath.
		/// </summary>
		protected string filePath;

		/// <summary>
		/// Throws BriterelException if the file does not exist, so CreateDatabase has to create the
		/// file before calling this. Each DAO is created only when its field is null, so repeated
		/// calls reuse the open connection and are cheap.
		/// </summary>
		protected void Open()
		{
			if(!File.Exists(this.filePath))
			{
				throw new BriterelException(BriterelErrorCode.DatabaseError);
			}

			if(this.databaseSettingsDao == null)
			{
				// 接続
				this.databaseSettingsDao = new DatabaseSettingsDao(this.filePath);

				// コネクション非解放のため、自分自身のOpenを使用する
				this.databaseSettingsDao.Open();
			}

			// コネクションのみ持つDAOは同じものを使用する
			if(this.nameCardDao == null)
			{
				// The card DAO captures the stock's serial number at creation; a later change to
				// the serial reaches it only after Close has cleared this field.
				this.nameCardDao = new NameCardDao(this.databaseSettingsDao.Connection, this.stockData.SerialNumber);
			}
			if(this.groupRelationDao == null)
			{
				this.groupRelationDao = new GroupRelationDao(this.databaseSettingsDao.Connection);
			}
			if(this.groupMasterDao == null)
			{
				this.groupMasterDao = new GroupMasterDao(this.databaseSettingsDao.Connection);
			}
		}

		/// <summary>
		/// Disposes the connection-owning DAO first, then the DAOs that borrow its connection, and
		/// nulls every field so the next Open rebuilds them.
		/// </summary>
		private void Close()
		{
			if(this.databaseSettingsDao != null)
			{
				this.databaseSettingsDao.Dispose();
				this.databaseSettingsDao = null;
			}
			if(this.nameCardDao != null)
			{
				this.nameCardDao.Dispose();
				this.nameCardDao = null;
			}
			if(this.groupRelationDao != null)
			{
				this.groupRelationDao.Dispose();
				this.groupRelationDao = null;
			}
			if(this.groupMasterDao != null)
			{
				this.groupMasterDao.Dispose();
				this.groupMasterDao = null;
			}
		}

		#endregion

		#region コヨーテ用のメンバ変数

		/// <summary>
		/// Maps a SubIndex to the new group number chosen for it during AutoSaveByName imports, so
		/// every card imported into that SubIndex within one transaction lands in the same new
		/// group; Commit and Rollback clear it.
		/// </summary>
		protected Dictionary<int, int> groupIndexMap = new Dictionary<int, int>();

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 名刺保存データを取得する場合はこちらのコンストラクタを使用する。内部でストック管理データを持つ。
		/// </summary>
		/// <param name="stockData">ストック管理データ</param>
		internal CaracalNameCardDatabaseModel(StockManagementData stockData)
			: base(stockData)
		{
			// For example, Path "D:\stock" and StockName "A" give "D:\stock\A.bnc".
			this.filePath = Path.Combine(stockData.Path, stockData.StockName + ".bnc");
		}

		/// <summary>
		/// 募金箱データを取得する場合はこちらのコンストラクタを使用する。名刺データは持たない。
		/// </summary>
		/// <param name="deviceData">機器管理データ</param>
		internal CaracalNameCardDatabaseModel(DeviceManagementData deviceData)
			: base(deviceData)
		{
			// Always throws, so this model can only be created from stock management data.
			throw new InvalidOperationException("カラカルは名刺データを持ってない");
		}

		#endregion

		#region 属性値のプロパティ

		/// <summary>
		/// 手書きメモをサポートするかどうか。
		/// </summary>
		public override bool IsSupportFreeHandMemo
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 項目名を返す。カラカルはデータベースの項目名が
		/// 標準形式と違うので、この形式で出力する
		/// </summary>
		public override string[] ItemNames
		{
			get
			{
				// A new array is built on every access, so a caller may change the returned array
				// without affecting later calls.
				return new string[]
				{
					"No.",
					"スター",
					"会社名",
					"会社名読み",
					"氏名",
					"氏名読み",
					"部署",
					"肩書き",
					"郵便番号",
					"住所",
					"郵便番号２",
					"住所２",
					"電話番号",
					"電話番号２",
					"電話番号３",
					"FAX番号",
					"FAX番号２",
					"FAX番号３",
					"URL",
					"URL２",
					"Eメール",
					"Eメール２",
					"登録日",
					"メモ",
					"しおり",
					"倉庫設定",
					"マイリスト",
					"閲覧履歴",
					"会った日",
					"マイ名刺設定",
					"マイ名刺番号",
					"送信対象",
					"お気に入り順",
					"インデックス",
					"グループ",
					"グループ内番号",
					"登録日番号",
					"表面縦横",
					"裏面縦横",
					"名刺画像ファイル名（表面）",
					"名刺画像ファイル名（裏面）",
					"手描きメモデータファイル名"
				};
			}
		}

		public override DriveInfo DriveInfo
		{
			get
			{
				return driveInfo;
			}
		}

		public override string RootPath
		{
			get
			{
				// Returns the database file path itself, not its directory.
				return this.filePath;
			}
		}

		#endregion

		/// <summary>
		/// シリアルナンバーを取得する。
		/// </summary>
		/// <returns>シリアルナンバー</returns>
		protected override string GetSerialNumber()
		{
			// Opens the connection just to read the serial number stored in the database.
			this.Open();
			string result = this.databaseSettingsDao.SelectSerialNumber();

			// When the stock does not know its serial yet, the DAOs are closed so the next Open
			// builds a fresh NameCardDao with whatever serial stockData then holds; otherwise the
			// connection stays open.
			if(string.IsNullOrEmpty(this.stockData.SerialNumber))
			{
				this.Close();
			}

			return result;
		}

		// カラカルは名刺登録可能枚数の制限が存在しない。
		public override int NameCardSaveMaxCount
		{
			get
			{
				return int.MaxValue;
			}
		}

		// カラカルは募金箱モードを持たない
		public override int OtherCardSaveMaxCount
		{
			get
			{
				return int.MaxValue;
			}
		}
		// カラカルは名刺交換モードを持たない
		public override int MyCardSaveMaxCount
		{
			get
			{
				return int.MaxValue;
			}
		}

		protected override void ClearCache()
		{
			// Only drops the list reference; the next GetNameCardList call reloads every card and
			// recomputes all indices.
			this.cachedNameCardList = null;
		}

		/// <summary>
		/// ディスポーズする時の処理。
		/// </summary>
		protected override void OnDispose()
		{
			// Rolling back before closing discards any uncommitted work instead of leaving it to
			// the connection's disposal.
			this.Rollback();
			this.Close();
		}

		#region トランザクション管理

		protected override void OnBegin()
		{
			// アトリビュートに直接保存するIndexに対応するため、Open()をここで呼び出しておく
			Open();

			if(this.databaseSettingsDao != null){
				this.databaseSettingsDao.BeginTransaction();
			}
		}

		/// <summary>
		/// トランザクションをコミットする。
		/// </summary>
		public override void Commit()
		{
			// Index changes are written inside the still-open transaction so they are committed
			// together with the card edits; with no connection there is nothing to write or
			// commit.
			if(this.databaseSettingsDao != null){
				UpdateAllCoyoteIndex();
				this.databaseSettingsDao.Commit();
			}
			// Import settings and the per-SubIndex group map live for one transaction only,
			// whether it ends in Commit or Rollback.
			this.ImportMethodData = null;
			this.groupIndexMap.Clear();
		}

		/// <summary>
		/// ロールバックする。
		/// </summary>
		public override void Rollback()
		{
			if(this.databaseSettingsDao != null){
				this.databaseSettingsDao.Rollback();
			}
			this.ImportMethodData = null;
			this.groupIndexMap.Clear();
			// The cache may hold cards added or edited in the rolled-back transaction, so it is
			// discarded and reloaded from the database on next use.
			this.ClearCache();
		}

		#endregion

		#region 名刺データアクセス

		/// <summary>
		/// 指定した名刺IDの名刺データを取得する。
		/// </summary>
		/// <param name="nameCardId">名刺ＩＤ</param>
		/// <returns>名刺データ</returns>
		public override NameCardData GetNameCardData(string nameCardId)
		{
			// Both group lists are read before the card so each relation row can be matched to its
			// master record by GroupId.
			List<GroupMasterData> groupList = new List<GroupMasterData>();
			groupList.AddRange(this.GetGroupMasterList(GroupKind.Bookmark));
			groupList.AddRange(this.GetGroupMasterList(GroupKind.MyList));

			this.Open();

			NameCardData data = this.nameCardDao.SelectOne(nameCardId);

			List<GroupRelationData> relationList = this.groupRelationDao.SelectByNameCardId(data.NameCardId);
			// Each relation is resolved by scanning the combined master list; a relation whose
			// GroupId matches no master record is ignored, and a match of any other kind stops the
			// scan without adding anything.
			foreach(GroupRelationData relationData in relationList)
			{
				foreach(GroupMasterData groupData in groupList)
				{
					if(groupData.GroupId != relationData.GroupId)
					{
						continue;
					}

					if(groupData.GroupKind == (int)GroupKind.Bookmark)
					{
						data.BookmarkList.Add(groupData);
						break;
					}
					else if(groupData.GroupKind == (int)GroupKind.MyList)
					{
						data.MylistList.Add(groupData);
						break;
					}
					break;
				}
			}
			return data;
		}

		/// <summary>
		/// 名刺データを配置順に取得する。
		/// </summary>
		/// <returns>名刺データのリスト</returns>
		public override List<NameCardData> GetNameCardList()
		{
			// Returns the same list instance each time, so callers see later in-place updates made
			// by the add, edit and delete handlers.
			if(this.cachedNameCardList != null)
			{
				return this.cachedNameCardList;
			}

			this.cachedNameCardList = new List<NameCardData>();
			this.Open();
			int offset = 0;
			int max = this.NameCardCount;
			// Set before paging and reset in finally, so an exception or cancellation cannot leave
			// OnAddNameCardData believing a load is still running.
			hasNextNameCardData = true;
			try
			{
				while(true)
				{
					List<NameCardData> tmpList;
					// Each page is fetched and appended under the lock so that cancellation, which
					// drops the half-filled cache and returns an empty list, is checked between
					// pages.
					lock(this)
					{
						if(this.CancellationPending)
						{
							this.cachedNameCardList = null;
							return new List<NameCardData>();
						}

						//項目が多いのでリミットは小さく設定。
						tmpList = this.nameCardDao.SelectAll(offset, 100);

						// The offset advances by the rows actually returned. For example, with 250
						// cards the pages return 100, 100 and 50, and progress is reported as 40,
						// 80 and 100 percent.
						offset += tmpList.Count;
						if(tmpList.Count > 0)
						{
							this.ReloadGroupRelation(tmpList);
							this.cachedNameCardList.AddRange(tmpList);
							if(max > 0)
							{
								this.ReportProgress(offset * 100 / max);
							}
						}
					}

					// A short page, including an empty one, means the end of the table; a last
					// page of exactly 100 costs one more query that returns nothing.
					if(tmpList.Count < 100)
					{
						this.hasNextNameCardData = false;
						break;
					}
				}
			}
			finally
			{
				hasNextNameCardData = false;
			}

			// Positions are recomputed once the whole table is loaded, with no card favoured on
			// ties; any correction marks the card so Commit writes it back.
			this.UpdateCoyoteNameCardIndex(this.cachedNameCardList, null);
			this.UpdateCoyoteStarIndex(this.cachedNameCardList, null);
			this.UpdateCoyoteCreateDateIndex(this.cachedNameCardList, null);

			return this.cachedNameCardList;
		}

		/// <summary>
		/// Sorts the list in place and renumbers positions. primaryId, when given, wins ties so
		/// that a just-added or just-edited card goes ahead of others at the same position, with
		/// NameKana breaking any remaining ties.
		/// </summary>
		protected void UpdateCoyoteNameCardIndex(List<NameCardData> list, string primaryId)
		{
			// RowIndex→SubIndex→GroupIndex→名刺Indexの順にソート
			list.Sort(delegate(NameCardData x, NameCardData y)
			{
				int result = x.CoyoteRowIndex.CompareTo(y.CoyoteRowIndex);
				if(result != 0)
					return result;

				result = x.CoyoteSubIndex.CompareTo(y.CoyoteSubIndex);
				if(result != 0)
					return result;

				result = x.CoyoteGroupIndex.CompareTo(y.CoyoteGroupIndex);
				if(result != 0)
					return result;

				result = x.CoyoteNameCardIndex.CompareTo(y.CoyoteNameCardIndex);
				if(result != 0)
					return result;

				// The primaryId checks come after all four index comparisons, so they only decide
				// between cards whose positions are fully equal.
				if(x.NameCardId == y.NameCardId)
					return 0;
				if(x.NameCardId == primaryId)
					return -1;
				if(y.NameCardId == primaryId)
					return 1;

				// 付替た名刺の位置調整のため、フリガナによるソートもする
				result = x.NameKana.CompareTo(y.NameKana);
				if(result != 0)
					return result;

				return 0;
			});

			// NameCardIndex restarts at 1 whenever SubIndex or GroupIndex changes. For example,
			// cards in sub 3, group 2 with indices 1, 4, 4 become 1, 2, 3 in sorted order.
			int prevSubIndex = int.MinValue;
			int prevGroupIndex = int.MinValue;
			int nameCardIndex = 1;
			foreach(NameCardData data in list)
			{
				// RowIndex is not part of this key, so two rows that share a SubIndex and
				// GroupIndex next to each other in the sorted list continue one sequence.
				if(data.CoyoteSubIndex != prevSubIndex
					|| data.CoyoteGroupIndex != prevGroupIndex)
				{
					// 前と違ったらカウンタをリセット
					nameCardIndex = 1;
					prevSubIndex = data.CoyoteSubIndex;
					prevGroupIndex = data.CoyoteGroupIndex;
				}
				if(data.CoyoteNameCardIndex != nameCardIndex)
				{
					data.CoyoteNameCardIndex = nameCardIndex;
					data.IsCoyoteIndexChanged = true;
				}

				nameCardIndex++;
			}

			// RowIndexかSubIndexが-1の場合は、インデックスなしと判断して新しいグループに入れる
			int groupCount = 1;
			// Finds one past the largest GroupIndex used under SubIndex 0. For example, groups 1
			// and 3 there give 4.
			foreach(NameCardData data in list)
			{
				if(data.CoyoteSubIndex == 0)
				{
					if(groupCount <= data.CoyoteGroupIndex)
					{
						groupCount = data.CoyoteGroupIndex + 1;
					}
				}
			}
			// Cards with RowIndex or SubIndex of -1 are moved to row 0, sub 0 under that new group
			// number. The list is not re-sorted, so they keep their position until the next call,
			// and they keep the NameCardIndex assigned above.
			foreach(NameCardData data in list)
			{
				if(data.CoyoteRowIndex == -1 || data.CoyoteSubIndex == -1)
				{
					data.CoyoteRowIndex = 0;
					data.CoyoteSubIndex = 0;
					data.CoyoteGroupIndex = groupCount;
					data.IsCoyoteIndexChanged = true;
				}
			}

			// GroupIndexはSubIndexごとに1から連番に振り直す
			prevSubIndex = int.MinValue;
			groupCount = 1;
			int prevName = int.MinValue;
			// Renumbers GroupIndex within each run of equal SubIndex to 1, 2, 3 and so on in list
			// order. For example, groups 2, 2, 5 under one SubIndex become 1, 1, 2.
			foreach(NameCardData data in list)
			{
				if(data.CoyoteSubIndex != prevSubIndex)
				{
					groupCount = 1;
					prevSubIndex = data.CoyoteSubIndex;
					prevName = data.CoyoteGroupIndex;
				}
				else if(data.CoyoteGroupIndex != prevName)
				{
					prevName = data.CoyoteGroupIndex;
					groupCount++;
				}

				if(data.CoyoteGroupIndex != groupCount)
				{
					data.CoyoteGroupIndex = groupCount;
					data.IsCoyoteIndexChanged = true;
				}
			}
		}

		/// <summary>
		/// Orders by the existing StarIndex, then primaryId first, then NameKana. A card that has
		/// just been starred still has 0, so it sorts ahead of the numbered stars and takes number
		/// 1. For example, existing stars 1 and 2 become 2 and 3.
		/// </summary>
		protected void UpdateCoyoteStarIndex(List<NameCardData> list, string primaryId)
		{
			list.Sort(delegate(NameCardData x, NameCardData y)
			{
				int result = x.CoyoteStarIndex.CompareTo(y.CoyoteStarIndex);

				if(result != 0)
					return result;
				if(x.NameCardId == y.NameCardId)
					return 0;
				if(x.NameCardId == primaryId)
					return -1;
				if(y.NameCardId == primaryId)
					return 1;

				// 付替た名刺の位置調整のため、フリガナによるソートもする
				result = x.NameKana.CompareTo(y.NameKana);
				if(result != 0)
					return result;

				return 0;
			});

			// スター名刺以外はすべて0、スター名刺は1～
			int index = 1;
			// Starred cards are numbered from 1 in sorted order, and every card that is not
			// starred is forced to 0.
			foreach(NameCardData data in list)
			{
				if(data.Star)
				{
					if(data.CoyoteStarIndex != index)
					{
						data.CoyoteStarIndex = index;
						data.IsCoyoteIndexChanged = true;
					}
					index++;
				}
				else
				{
					if(data.CoyoteStarIndex > 0)
					{
						data.CoyoteStarIndex = 0;
						data.IsCoyoteIndexChanged = true;
					}
				}
			}
		}

		/// <summary>
		/// Orders by CreateDate with the newest first, then by the existing date index, then
		/// primaryId, then CreateTime, with a null CreateTime treated as an empty string.
		/// </summary>
		protected void UpdateCoyoteCreateDateIndex(List<NameCardData> list, string primaryId)
		{
			list.Sort(delegate(NameCardData x, NameCardData y)
			{
				string xDate = x.CreateDate;
				string yDate = y.CreateDate;

				int result = xDate.CompareTo(yDate);

				// Negating the comparison reverses the order, so later dates come first in the
				// list.
				if(result != 0)
					return result * -1;

				result = x.CoyoteCreateDateIndex.CompareTo(y.CoyoteCreateDateIndex);
				if(result != 0)
					return result;
				if(x.NameCardId == y.NameCardId)
					return 0;
				if(x.NameCardId == primaryId)
					return -1;
				if(y.NameCardId == primaryId)
					return 1;

				string xTime = x.CreateTime ?? string.Empty;
				string yTime = y.CreateTime ?? string.Empty;
				result = xTime.CompareTo(yTime);
				if(result != 0)
					return result;
				else
					return 0;
			});

			// 作成日別の番号。
			int index = 1;
			string prevDate = null;
			// Numbering restarts at 1 for each distinct CreateDate. For example, three cards on
			// one date and two on an older date get 1, 2, 3 and then 1, 2.
			foreach(NameCardData data in list)
			{
				if(prevDate == null || prevDate != data.CreateDate)
				{
					prevDate = data.CreateDate;
					index = 1;
				}
				if(data.CoyoteCreateDateIndex != index)
				{
					data.CoyoteCreateDateIndex = index;
					data.IsCoyoteIndexChanged = true;
				}
				index++;
			}
		}

		/// <summary>
		/// 表面画像のオリジナルを取得する。
		/// </summary>
		/// <param name="data">名刺データ</param>
		/// <returns>画像</returns>
		public override Image GetFrontImageOrg(NameCardData data)
		{
			this.Open();
			NameCardImageData image = this.nameCardDao.SelectNameCardImage(data.NameCardId,
				ImageKind.FrontImageOrg);
			Image ret;
			// A missing or undecodable image falls back to the shared resource image; a decode
			// failure is logged rather than thrown.
			if(image != null && image.ImageBinary != null)
			{
				try
				{
					ret = ImageUtility.ToImage(image.ImageBinary);
				}
				catch(Exception e)
				{
					Logger.Error("画像読み込み失敗", e);
					ret = Resources.thumbnail_noimage;
				}
			}
			else
			{
				// リソースの画像は破棄してはダメ！
				return Resources.thumbnail_noimage;
			}

			return ret;
		}

		/// <summary>
		/// 表面画像を取得する。
		/// </summary>
		/// <param name="data">名刺データ</param>
		/// <returns>画像</returns>
		public override Image GetFrontImage(NameCardData data)
		{
			this.Open();
			NameCardImageData image = this.nameCardDao.SelectNameCardImage(data.NameCardId,
				ImageKind.FrontImage);
			if(image != null && image.ImageBinary != null)
			{
				Image retImage = ImageUtility.ToImage(image.ImageBinary);
				return retImage;
			}
			else
			{
				// Unlike GetFrontImageOrg, a decode failure here is not caught. A missing stored
				// image falls back to the original-size image, and from there to the placeholder.
				return this.GetFrontImageOrg(data);
			}
		}

		public override Image GetBackImageOrg(NameCardData data)
		{
			// The flag is checked before any query, so a card whose flag is false returns null
			// even if image rows exist.
			if(!data.HasBackImage)
			{
				return null;
			}

			this.Open();
			NameCardImageData image = this.nameCardDao.SelectNameCardImage(data.NameCardId,
				ImageKind.BackImageOrg);
			if(image != null && image.ImageBinary != null)
			{
				Image retImage = ImageUtility.ToImage(image.ImageBinary);
				return retImage;
			}

			return null;
		}

		/// <summary>
		/// 裏面画像を取得する。
		/// </summary>
		/// <param name="data">名刺データ</param>
		/// <returns>画像</returns>
		public override Image GetBackImage(NameCardData data)
		{
			if(!data.HasBackImage)
			{
				return null;
			}

			this.Open();
			NameCardImageData image = this.nameCardDao.SelectNameCardImage(data.NameCardId,
				ImageKind.BackImage);
			if(image != null && image.ImageBinary != null)
			{
				Image retImage = ImageUtility.ToImage(image.ImageBinary);
				return retImage;
			}
			else
			{
				// Falls back to the original-size back image, which may itself be null.
				return this.GetBackImageOrg(data);
			}
		}

		public override FreeHandMemoData GetFreeHandMemoData(NameCardData data)
		{
			if(!data.HasFreeHandMemo)
			{
				return null;
			}

			this.Open();
			NameCardImageData image = this.nameCardDao.SelectNameCardImage(data.NameCardId,
				ImageKind.FreeHandMemo);
			if(image != null && image.ImageBinary != null)
			{
				try
				{
					// Parsing happens in the constructor, so a corrupt memo is logged and reported
					// as null instead of failing the caller.
					FreeHandMemoData retData = new FreeHandMemoData(image.ImageBinary);
					return retData;
				}
				catch(Exception e)
				{
					// 手描きメモの異常は無視する
					Logger.Error("手描きメモデータ解析失敗", e);
					return null;
				}
			}

			return null;
		}

		/// <summary>
		/// 名刺保存枚数を取得する。
		/// </summary>
		/// <returns>名刺保存枚数</returns>
		public override int NameCardCount
		{
			get
			{
				// Queries the database on every access, not the cache, which GetNameCardList
				// relies on to size its progress reports.
				this.Open();
				return this.nameCardDao.Count();
			}
		}

		/// <summary>
		/// マイ名刺件数を取得する。
		/// </summary>
		/// <returns>マイ名刺件数</returns>
		public override int MyCardCount
		{
			get
			{
				int myCard = 0;
				// Loads and caches the whole card list if it is not loaded yet.
				foreach(NameCardData data in this.GetNameCardList())
				{
					if(data.MyCard)
					{
						myCard++;
					}
				}
				return myCard;
			}
		}

		/// <summary>
		/// 名刺データ追加ハンドラ。
		/// </summary>
		/// <param name="data">名刺データ</param>
		/// <param name="frontImage">表面イメージ</param>
		/// <param name="backImage">裏面イメージ</param>
		protected override void OnAddNameCardData(NameCardData data, Image frontImage, Image backImage)
		{
			// A card with no front image still gets the placeholder stored in both sizes below.
			if(frontImage == null)
			{
				frontImage = Resources.thumbnail_noimage;
			}

			// The card ID is generated here, so any ID set by the caller is replaced.
			data.NameCardId = GuidFactory.CreateNewId();

			// Same normalisation as OnEditNameCardData: a my card has no star and no groups, is
			// enabled and has a DisplayOrder of at least 1; other cards lose SendTarget and get
			// DisplayOrder 0.
			if(data.MyCard)
			{
				// マイ名刺対応
				data.Star = false;
				data.BookmarkList.Clear();
				data.MylistList.Clear();
				data.Enabled = true;
				if(data.DisplayOrder <= 0)
				{
					data.DisplayOrder = 1;
				}
			}
			else
			{
				data.SendTarget = false;
				data.DisplayOrder = 0;
			}

			// コヨーテの登録方法によって、IndexとグループIndexを求める（この連番で名刺番号を求める）

			if(this.ImportMethodData != null
				&& this.ImportMethodData.ImportMethod != CoyoteImportMethods.AutoSaveByCompany)
			{
				// With no import settings, or with AutoSaveByCompany, no Coyote position is
				// assigned here.
				if(this.ImportMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByName)
				{
					// 全角カタカナ，全角ひらがなの場合はGetRowConsonant()内で半角カタカナに変換
					// その他の文字はそのまま処理
					string rowWord = GetRowConsonant(data.NameKana);
					// The position of the converted character in this lookup string becomes
					// RowIndex; a character that is not in it gives -1, which
					// UpdateCoyoteNameCardIndex later moves into a new group under row 0, sub 0.
					data.CoyoteRowIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".IndexOf(rowWord);

					string konWord = GetSubConsonant(data.NameKana);
					// SubIndex is looked up the same way; GetSubConsonant turns unclassified names
					// into "?", which gives index 0.
					data.CoyoteSubIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".IndexOf(konWord);

					// The first card for a SubIndex in this transaction opens a new group one past
					// the current maximum. For example, with groups up to 3 under SubIndex 7, this
					// card and the later ones in the same transaction go to group 4.
					if(!this.groupIndexMap.ContainsKey(data.CoyoteSubIndex))
					{
						this.groupIndexMap.Add(data.CoyoteSubIndex, this.GetMaxGroupIndex(data.CoyoteSubIndex) + 1);
					}
					data.CoyoteGroupIndex = this.groupIndexMap[data.CoyoteSubIndex];
					data.CoyoteNameCardIndex = this.GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;
				}
				else if(this.ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToNewGroup)
				{
					// 選択しているメニューの下に同じ行、列、新しいグループのすべて番号が1の名刺として保存する。
					data.CoyoteRowIndex = this.ImportMethodData.RowIndex;
					// SaveToNewGroup and SaveToExistsGroup both take row, sub and group from the
					// import settings and append after the largest card number already in that
					// group.
					data.CoyoteSubIndex = this.ImportMethodData.SubIndex;
					data.CoyoteGroupIndex = this.ImportMethodData.GroupIndex;
					data.CoyoteNameCardIndex = this.GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;
				}
				else if(this.ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToExistsGroup)
				{
					// 選択しているメニューの下に最終行、最終列の最終グループの最終番号として保存する。
					data.CoyoteRowIndex = this.ImportMethodData.RowIndex;
					data.CoyoteSubIndex = this.ImportMethodData.SubIndex;
					data.CoyoteGroupIndex = this.ImportMethodData.GroupIndex;
					data.CoyoteNameCardIndex = this.GetMaxNameCardIndex(data.CoyoteSubIndex, data.CoyoteGroupIndex) + 1;
				}
			}

			// Conversion runs before the insert so the stored values are the normalised ones.
			this.ConvertNameCardData(data);

			this.Open();
			this.nameCardDao.InsertNameCardData(data);

			// 画像データ
			NameCardImageData frontImageData;
			// Each image is stored twice, at 1600 by 960 under kind 1 and at 800 by 480 under kind
			// 3; the resized copies are disposed once encoded, but the caller's image is not.
			using(Image orgImage = ImageUtility.ResizeImage(frontImage,
				1600, 960))
			{
				frontImageData = new NameCardImageData();
				frontImageData.NameCardId = data.NameCardId;
				frontImageData.ImageKind = 1;
				frontImageData.ImageBinary = ImageUtility.ToBinary(orgImage);

				this.nameCardDao.InsertNameCardImage(frontImageData);
			}
			using(Image thImage = ImageUtility.ResizeImage(frontImage, 800, 480))
			{
				frontImageData = new NameCardImageData();
				frontImageData.NameCardId = data.NameCardId;
				frontImageData.ImageKind = 3;
				frontImageData.ImageBinary = ImageUtility.ToBinary(thImage);

				this.nameCardDao.InsertNameCardImage(frontImageData);
			}

			// The back image is stored only when the flag is set and an image was passed, under
			// kinds 2 and 4.
			if(data.HasBackImage
				&& backImage != null)
			{
				NameCardImageData backImageData;
				using(Image orgImage = ImageUtility.ResizeImage(backImage,
					1600, 960))
				{
					backImageData = new NameCardImageData();
					backImageData.NameCardId = data.NameCardId;
					backImageData.ImageKind = 2;
					backImageData.ImageBinary = ImageUtility.ToBinary(orgImage);

					this.nameCardDao.InsertNameCardImage(backImageData);
				}
				using(Image thImage = ImageUtility.ResizeImage(backImage, 800, 480))
				{
					backImageData = new NameCardImageData();
					backImageData.NameCardId = data.NameCardId;
					backImageData.ImageKind = 4;
					backImageData.ImageBinary = ImageUtility.ToBinary(thImage);

					this.nameCardDao.InsertNameCardImage(backImageData);
				}
			}

			if(data.HasFreeHandMemo
				&& data.FreeHandMemoData != null)
			{
				NameCardImageData memoImageData;
				memoImageData = new NameCardImageData();
				memoImageData.NameCardId = data.NameCardId;
				memoImageData.ImageKind = 5;
				memoImageData.ImageBinary = data.FreeHandMemoData.BinaryData;

				this.nameCardDao.InsertNameCardImage(memoImageData);
				// The memo bytes have been stored, so the in-memory copy is dropped;
				// GetFreeHandMemoData reads it back from the database.
				data.FreeHandMemoData = null;
			}

			// ブックマークリスト。
			this.UpdateGroupRelation(GroupKind.Bookmark, data);

			// マイリスト。
			this.UpdateGroupRelation(GroupKind.MyList, data);

			// キャッシュへ
			lock(this)
			{
				// The new card is appended only when the cache is fully loaded; otherwise the next
				// full load reads it from the database. Passing its ID makes it win position ties.
				if(this.cachedNameCardList != null && !this.hasNextNameCardData)
				{
					this.cachedNameCardList.Add(data);
					this.UpdateCoyoteNameCardIndex(this.cachedNameCardList, data.NameCardId);
					this.UpdateCoyoteStarIndex(this.cachedNameCardList, data.NameCardId);
					this.UpdateCoyoteCreateDateIndex(this.cachedNameCardList, data.NameCardId);
				}
			}
		}

		public override int GetGroupCount(int rowIndex, int subIndex)
		{
			// rowIndex is not used; the count is the largest GroupIndex under subIndex, or 0 if
			// there is none.
			return this.GetMaxGroupIndex(subIndex);
		}

		/// <summary>
		/// Scans the whole cached list, loading it first if needed.
		/// </summary>
		protected int GetMaxGroupIndex(int subIndex)
		{
			int result = 0;
			foreach(NameCardData data in this.GetNameCardList())
			{
				if(data.CoyoteSubIndex == subIndex
					&& data.CoyoteGroupIndex > result)
				{
					result = data.CoyoteGroupIndex;
				}
			}
			return result;
		}

		/// <summary>
		/// 特定のグループ内の最大番号を取得する
		/// </summary>
		public int GetMaxNameCardIndex(int subIndex, int groupIndex)
		{
			// Returns 0 when the group has no cards, so callers adding max + 1 start at 1.
			int result = 0;
			foreach(NameCardData data in this.GetNameCardList())
			{
				if(data.CoyoteSubIndex == subIndex &&
					data.CoyoteGroupIndex == groupIndex &&
					data.CoyoteNameCardIndex > result)
				{
					result = data.CoyoteNameCardIndex;
				}
			}
			return result;
		}

		/// <summary>
		/// Converts to a consonant, then to a kana index character, then to half width, so the
		/// result can be found in the RowIndex lookup string.
		/// </summary>
		protected virtual string GetRowConsonant(string str)
		{
			string temp = StringUtility.ConvertToConsonant(str);
			temp = StringUtility.ConvertToKanaIndex(temp);
			temp = StringUtility.ConvertToHalfWidth(temp);
			return temp;
		}

		protected virtual string GetSubConsonant(string str)
		{
			// カテゴリになかったものは"他"に分類されるように
			string temp = StringUtility.ConvertToConsonant(str);
			// Maps the "other" category to "?", the first character of the SubIndex lookup string.
			temp = (temp == "他") ? "?" : temp;
			temp = StringUtility.ConvertToHalfWidth(temp);
			return temp;
		}

		/// <summary>
		/// Converts to half width before the ASCII filter, so full-width digits and letters survive
		/// as ASCII instead of being replaced by '?'.
		/// </summary>
		protected virtual void ConvertNameCardData(NameCardData data)
		{
			// 半角変換できるものは変換する。
			data.ZipCode1 = StringUtility.ConvertToHalfWidth(data.ZipCode1);
			data.ZipCode2 = StringUtility.ConvertToHalfWidth(data.ZipCode2);
			data.Tel1 = StringUtility.ConvertToHalfWidth(data.Tel1);
			data.Tel2 = StringUtility.ConvertToHalfWidth(data.Tel2);
			data.Tel3 = StringUtility.ConvertToHalfWidth(data.Tel3);
			data.Fax1 = StringUtility.ConvertToHalfWidth(data.Fax1);
			data.Fax2 = StringUtility.ConvertToHalfWidth(data.Fax2);
			data.Fax3 = StringUtility.ConvertToHalfWidth(data.Fax3);
			data.Mail1 = StringUtility.ConvertToHalfWidth(data.Mail1);
			data.Mail2 = StringUtility.ConvertToHalfWidth(data.Mail2);
			data.Url1 = StringUtility.ConvertToHalfWidth(data.Url1);
			data.Url2 = StringUtility.ConvertToHalfWidth(data.Url2);

			// フリガナはカナ以外の文字を'？'に置き換える。
			data.CompanyNameKana = StringUtility.ReplaceAcceptTextAllKanaOnly(data.CompanyNameKana, '？');
			data.NameKana = StringUtility.ReplaceAcceptTextAllKanaOnly(data.NameKana, '？');

			// ASCII以外の文字を'?'に置き換える。
			data.ZipCode1 = StringUtility.ReplaceAsciiTextOnly(data.ZipCode1, '?');
			data.ZipCode2 = StringUtility.ReplaceAsciiTextOnly(data.ZipCode2, '?');
			data.Tel1 = StringUtility.ReplaceAsciiTextOnly(data.Tel1, '?');
			data.Tel2 = StringUtility.ReplaceAsciiTextOnly(data.Tel2, '?');
			data.Tel3 = StringUtility.ReplaceAsciiTextOnly(data.Tel3, '?');
			data.Fax1 = StringUtility.ReplaceAsciiTextOnly(data.Fax1, '?');
			data.Fax2 = StringUtility.ReplaceAsciiTextOnly(data.Fax2, '?');
			data.Fax3 = StringUtility.ReplaceAsciiTextOnly(data.Fax3, '?');
			data.Mail1 = StringUtility.ReplaceAsciiTextOnly(data.Mail1, '?');
			data.Mail2 = StringUtility.ReplaceAsciiTextOnly(data.Mail2, '?');
			data.Url1 = StringUtility.ReplaceAsciiTextOnly(data.Url1, '?');
			data.Url2 = StringUtility.ReplaceAsciiTextOnly(data.Url2, '?');

			// CreateTime is rewritten from its formatted form, and an empty result is replaced by
			// the current local time.
			data.CreateTime = data.FormattedCreateTime;
			if(data.CreateTime.Length == 0)
			{
				data.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			}
			data.UpdateTime = data.FormattedUpdateTime;
			data.ContactTime = data.FormattedContactTime;
		}

		/// <summary>
		/// Replaces all relations of the given kind for the card: existing rows are deleted, then
		/// each listed group is matched by name rather than by ID.
		/// </summary>
		public override void UpdateGroupRelation(GroupKind groupKind, NameCardData data)
		{
			this.Open();
			this.groupRelationDao.DeleteByNameCardId(data.NameCardId, groupKind);
			foreach(GroupMasterData recordData in data.GetGroupMasterList(groupKind))
			{
				GroupMasterData groupData = this.groupMasterDao.SelectByGroupName(
					recordData.GroupName, groupKind);
				// Listed groups with no master record of that name are skipped.
				if(groupData != null)
				{
					int count = this.groupRelationDao.CountByPK(
						groupKind, data.NameCardId, groupData.GroupId);
					// Prevents a second relation row when the card's list names the same group
					// twice.
					if(count <= 0)
					{
						GroupRelationData relationData = new GroupRelationData();
						relationData.GroupId = groupData.GroupId;
						relationData.GroupKind = (int)groupKind;
						relationData.NameCardId = data.NameCardId;
						relationData.GroupOrder = groupData.DisplayOrder;
						relationData.NameCardOrder = data.DisplayOrder;
						this.groupRelationDao.Insert(relationData);
					}
				}
			}
		}

		/// <summary>
		/// 名刺データ編集ハンドラ。
		/// </summary>
		/// <param name="data">名刺データ</param>
		protected override void OnEditNameCardData(NameCardData data)
		{
			// Unlike OnAddNameCardData, conversion runs before the my-card normalisation; both
			// still run before the update.
			this.ConvertNameCardData(data);
			this.Open();

			if(data.MyCard)
			{
				// マイ名刺対応
				data.Star = false;
				data.BookmarkList.Clear();
				data.MylistList.Clear();
				data.Enabled = true;
				if(data.DisplayOrder <= 0)
				{
					data.DisplayOrder = 1;
				}
			}
			else
			{
				data.SendTarget = false;
				data.DisplayOrder = 0;
			}

			this.nameCardDao.UpdateNameCardData(data);

			// マイリスト。
			this.UpdateGroupRelation(GroupKind.MyList, data);

			// ブックマークリスト。
			this.UpdateGroupRelation(GroupKind.Bookmark, data);

			// The edited object replaces the cached entry with the same ID, and positions are
			// recomputed with this card winning ties. A card that is not in the cache is not
			// added.
			if(this.cachedNameCardList != null)
			{
				for(int i = 0;i < this.cachedNameCardList.Count;i++)
				{
					if(this.cachedNameCardList[i].NameCardId == data.NameCardId)
					{
						this.cachedNameCardList[i] = data;
						break;
					}
				}

				this.UpdateCoyoteNameCardIndex(this.cachedNameCardList, data.NameCardId);
				this.UpdateCoyoteStarIndex(this.cachedNameCardList, data.NameCardId);
				this.UpdateCoyoteCreateDateIndex(this.cachedNameCardList, data.NameCardId);
			}
		}

		/// <summary>
		/// 名刺データ削除ハンドラ。
		/// </summary>
		/// <param name="data">名刺データ</param>
		protected override void OnDeleteNameCardData(NameCardData data)
		{
			// Relations, attributes, every image kind and summary rows are deleted by card ID
			// before the cache is updated.
			this.Open();

			string id = data.NameCardId;
			this.groupRelationDao.DeleteByNameCardId(id, GroupKind.Bookmark);
			this.groupRelationDao.DeleteByNameCardId(id, GroupKind.MyList);
			this.nameCardDao.DeleteAttributeByNameCardId(id);
			this.nameCardDao.DeleteNameCardImage(id, ImageKind.FrontImage);
			this.nameCardDao.DeleteNameCardImage(id, ImageKind.FrontImageOrg);
			this.nameCardDao.DeleteNameCardImage(id, ImageKind.BackImage);
			this.nameCardDao.DeleteNameCardImage(id, ImageKind.BackImageOrg);
			this.nameCardDao.DeleteNameCardImage(id, ImageKind.FreeHandMemo);
			this.nameCardDao.DeleteSummaryByNameCardId(id);

			// After removing the card, positions are renumbered with no primary card, closing the
			// gap it left.
			if(this.cachedNameCardList != null)
			{
				for(int i = 0;i < this.cachedNameCardList.Count;i++)
				{
					if(this.cachedNameCardList[i].NameCardId == data.NameCardId)
					{
						this.cachedNameCardList.RemoveAt(i);
						break;
					}
				}

				this.UpdateCoyoteNameCardIndex(this.cachedNameCardList, null);
				this.UpdateCoyoteStarIndex(this.cachedNameCardList, null);
				this.UpdateCoyoteCreateDateIndex(this.cachedNameCardList, null);
			}
		}

		/// <summary>
		/// Both stored front images are deleted and re-inserted at 1600 by 960 and 800 by 480; the
		/// cached card's flags are not changed.
		/// </summary>
		protected override void OnChangeFrontImage(NameCardData data, Image image)
		{
			this.Open();
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.FrontImageOrg);
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.FrontImage);

			using(Image orgImage = ImageUtility.ResizeImage(image,
				1600, 960))
			{
				NameCardImageData frontImage = new NameCardImageData();
				frontImage.NameCardId = data.NameCardId;
				frontImage.ImageKind = 1;
				frontImage.ImageBinary = ImageUtility.ToBinary(orgImage);
				this.nameCardDao.InsertNameCardImage(frontImage);
			}
			using(Image frontThumbImage = ImageUtility.ResizeImage(image,
				800, 480))
			{
				NameCardImageData frontImage = new NameCardImageData();
				frontImage.NameCardId = data.NameCardId;
				frontImage.ImageKind = 3;
				frontImage.ImageBinary = ImageUtility.ToBinary(frontThumbImage);
				this.nameCardDao.InsertNameCardImage(frontImage);
			}
		}

		protected override void OnChangeBackImage(NameCardData data, Image image)
		{
			this.Open();
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.BackImageOrg);
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.BackImage);

			using(Image orgImage = ImageUtility.ResizeImage(image,
				1600, 960))
			{
				NameCardImageData backImage = new NameCardImageData();
				backImage.NameCardId = data.NameCardId;
				backImage.ImageKind = 2;
				backImage.ImageBinary = ImageUtility.ToBinary(orgImage);
				this.nameCardDao.InsertNameCardImage(backImage);
			}
			using(Image thImage = ImageUtility.ResizeImage(image,
				800, 480))
			{
				NameCardImageData backImage = new NameCardImageData();
				backImage.NameCardId = data.NameCardId;
				backImage.ImageKind = 4;
				backImage.ImageBinary = ImageUtility.ToBinary(thImage);
				this.nameCardDao.InsertNameCardImage(backImage);
			}
			// Keeps the flag in step so GetBackImage and GetBackImageOrg find the new rows.
			data.HasBackImage = true;
		}

		protected override void OnChangeFreeHandMemo(NameCardData data, byte[] bin)
		{
			this.Open();
			NameCardImageData memoImage = new NameCardImageData();
			memoImage.NameCardId = data.NameCardId;
			memoImage.ImageKind = 5;
			memoImage.ImageBinary = bin;
			// Deleting first leaves exactly one memo row per card.
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.FreeHandMemo);
			this.nameCardDao.InsertNameCardImage(memoImage);
			data.HasFreeHandMemo = true;
		}

		/// <summary>
		/// Clearing the flag makes the back image getters return null without querying.
		/// </summary>
		protected override void OnDeleteBackImage(NameCardData data)
		{
			this.Open();
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.BackImageOrg);
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.BackImage);
			data.HasBackImage = false;
		}

		protected override void OnDeleteFreeHandMemo(NameCardData data)
		{
			this.Open();
			this.nameCardDao.DeleteNameCardImage(data.NameCardId, ImageKind.FreeHandMemo);
			data.HasFreeHandMemo = false;
		}

		#endregion

		#region グループマスタアクセス

		/// <summary>
		/// グループマスタリストを取得する。
		/// </summary>
		/// <param name="groupKind">グループ種別。</param>
		/// <returns>グループマスタデータ一覧</returns>
		public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
		{
			this.Open();
			List<GroupMasterData> list = this.groupMasterDao.SelectByGroupKind(groupKind);

			foreach(GroupMasterData data in list)
			{
				// A missing colour code is reported as "0"; the stored record is not changed.
				if(string.IsNullOrEmpty(data.ColorCode))
				{
					data.ColorCode = "0";
				}
			}

			return list;
		}

		/// <summary>
		/// グループに対して、名刺とグループの関係を削除する。
		/// </summary>
		/// <param name="groupKind">グループ種別。</param>
		/// <param name="deleteList">グループマスタデータ一覧</param>
		public override void DeleteGroup(GroupKind groupKind, List<GroupMasterData> deleteList)
		{
			this.Open();
			foreach(GroupMasterData data in deleteList)
			{
				// Relations are removed before the master record, so no relation is left pointing
				// at a deleted group. groupKind is not used here.
				this.groupRelationDao.DeleteByGroupId(data.GroupId);
				this.groupMasterDao.DeleteByGroupId(data.GroupId);
			}
		}

		/// <summary>
		/// グループを追加する。
		/// </summary>
		/// <param name="groupKind">グループ種別。</param>
		/// <param name="addList">グループマスタデータ一覧</param>
		public override void AddGroup(GroupKind groupKind, List<GroupMasterData> addList)
		{
			this.Open();
			foreach(GroupMasterData data in addList)
			{
				this.ConvertGroupMasterData(data);
				GroupMasterData tmp = this.groupMasterDao.SelectByGroupName(data.GroupName, groupKind);
				// Names are unique per kind: a new name is inserted with a new ID, and an existing
				// name only has its ID copied back into the caller's object, without inserting or
				// updating.
				if(tmp == null)
				{
					data.GroupId = GuidFactory.CreateNewId();
					data.GroupKind = (int)groupKind;
					if(string.IsNullOrEmpty(data.ColorCode))
					{
						// Takes the next colour from GlobalArea and advances it. For example, a
						// next value of 5 gives "5" and leaves 6 for the next group.
						data.ColorCode = GlobalArea.GetNextColorCode(groupKind).ToString();
						GlobalArea.SetNextColorCode(groupKind, GlobalArea.GetNextColorCode(groupKind) + 1);
					}
					this.groupMasterDao.Insert(data);
				}
				else
				{
					data.GroupId = tmp.GroupId;
					data.GroupKind = (int)groupKind;
				}
			}
		}

		/// <summary>
		/// Hook called on each group before AddGroup's name lookup; it does nothing here.
		/// </summary>
		protected virtual void ConvertGroupMasterData(GroupMasterData masterData)
		{
			// カラカルはMacのバージョンとの兼ね合いで何もしない
		}

		/// <summary>
		/// グループを編集する。
		/// </summary>
		/// <param name="editList">グループマスタデータ一覧</param>
		/// <param name="groupKind">グループ種別。</param>
		public override void EditGroup(GroupKind groupKind, List<GroupMasterData> editList)
		{
			this.Open();
			foreach(GroupMasterData data in editList)
			{
				// The kind from the argument overrides whatever the caller's objects carry before
				// the update.
				data.GroupKind = (int)groupKind;
				this.groupMasterDao.Update(data);
			}
		}

		/// <summary>
		/// グループの最大保存件数を取得する。
		/// </summary>
		/// <param name="groupKind">グループ種別。</param>
		/// <returns>グループの最大保存件数</returns>
		public override int GroupSaveMaxCount(GroupKind groupKind)
		{
			// The same limit of 120 applies to every group kind.
			return 120;
		}

		public override void ReloadGroupRelation(List<NameCardData> tmpList)
		{
			List<NameCardData> list = new List<NameCardData>();
			// Works on a copy of the list, so the caller's list is not enumerated while the cards
			// in it are updated.
			list.AddRange(tmpList);

			List<GroupMasterData> groupList = new List<GroupMasterData>();
			groupList.AddRange(this.GetGroupMasterList(GroupKind.Bookmark));
			groupList.AddRange(this.GetGroupMasterList(GroupKind.MyList));

			foreach(NameCardData data in list)
			{
				data.BookmarkList.Clear();
				data.MylistList.Clear();

				List<GroupRelationData> relationList = this.groupRelationDao.SelectByNameCardId(data.NameCardId);
				foreach(GroupRelationData relationData in relationList)
				{
					foreach(GroupMasterData groupData in groupList)
					{
						if(groupData.GroupId != relationData.GroupId)
						{
							continue;
						}

						if(groupData.GroupKind == (int)GroupKind.Bookmark)
						{
							data.BookmarkList.Add(groupData);
							break;
						}
						else if(groupData.GroupKind == (int)GroupKind.MyList)
						{
							data.MylistList.Add(groupData);
							break;
						}
						break;
					}
				}

				// Each card's lists are cleared and rebuilt from the relation table, then sorted
				// with the default comparer.
				data.BookmarkList.Sort();
				data.MylistList.Sort();
			}
		}

		#endregion

		/// <summary>
		/// データベースの初期化
		/// </summary>
		public override void CreateDatabase()
		{
			string path = this.filePath;
			string dir = Path.GetDirectoryName(path);
			if(!Directory.Exists(dir))
			{
				FileUtil.CreateDirectory(dir);
			}
			// The file must exist before Open, which throws otherwise, so the directory and file
			// are created first.
			FileUtil.CreateFile(filePath);

			// Opening here creates all four DAOs, which the table and index creation below
			// require.
			this.Open();

			this.groupMasterDao.CreateTable();
			this.groupMasterDao.CreateIndex();

			this.groupRelationDao.CreateTable();
			this.groupRelationDao.CreateIndex();

			this.nameCardDao.CreateTable();
			this.nameCardDao.CreateIndex();

			this.databaseSettingsDao.CreateTable();
			this.databaseSettingsDao.CreateIndex();

			// The initial password record is the MD5 of the serial number alone, which
			// PasswordCheck treats as the default password.
			string password = EncoderUtil.Md5Encorder(this.stockData.SerialNumber);
			this.databaseSettingsDao.Insert(this.stockData.SerialNumber, password);
		}

		/// <summary>
		/// パスワードチェックを行う。
		/// </summary>
		/// <returns>パスワードが変更されている場合true、されていない場合false。</returns>
		public override bool PasswordCheck
		{
			// Returns false while the stored password is still the MD5 of the serial, and true
			// once it has been changed.
			get
			{
				// パスワードわたす
				string preEncPasswd = this.ReadPassword();

				// これを暗号化
				string newEncPasswd = EncoderUtil.Md5Encorder(this.SerialNumber);

				// 一致してる場合は、デフォルトパスワード
				if(preEncPasswd == newEncPasswd)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Opens the connection if needed and returns the stored hash.
		/// </summary>
		public string ReadPassword()
		{
			this.Open();
			return this.databaseSettingsDao.SelectPassword();
		}

		/// <summary>
		/// パスワードチェックを行う
		/// </summary>
		/// <param name="password">パスワード</param>
		/// <returns>正しいパスワードならtrue、そうでないならfalse</returns>
		public override bool Auth(string password)
		{
			// シリアル番号＋入力されたパスワードを結合し、暗号化
			string passwd = this.SerialNumber + password;
			// The hash covers the serial followed by the password, so passing an empty string
			// matches the initial record written by CreateDatabase.
			string encPasswd = EncoderUtil.Md5Encorder(passwd);

			// DBのパスワードを読み込む
			string dbPasswd = this.ReadPassword();

			// 結果が同じであれば、パスワード認証OK
			if(encPasswd == dbPasswd)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// パスワードを更新する。
		/// </summary>
		/// <param name="password">パスワード</param>
		public override void UpdatePassword(string password)
		{
			// シリアル番号＋入力されたパスワードを結合し、暗号化
			string passwd = this.SerialNumber + password;
			// Uses the same serial-plus-password hash as Auth, so Auth accepts the new password
			// after this update.
			string encPasswd = EncoderUtil.Md5Encorder(passwd);

			// Updateクエリを実行
			this.Open();
			this.databaseSettingsDao.Update(this.SerialNumber, encPasswd);
		}

		#region カラカルでは無効なメソッド

		/// <summary>
		/// 募金箱を削除する。
		/// </summary>
		/// <param name="boxData">募金箱データ</param>
		public override void DeleteBox(Catseye2BoxData boxData)
		{
			// カラカルでは無効
			throw new NotSupportedException();
		}

		/// <summary>
		/// 募金箱を更新する。
		/// </summary>
		/// <param name="boxData">募金箱データ</param>
		public override void UpdateBox(Catseye2BoxData boxData)
		{
			// カラカルでは無効
			throw new NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Writes the positions of cards flagged as changed back as attribute rows, using the open
		/// connection; with no cache loaded nothing is written.
		/// </summary>
		protected void UpdateAllCoyoteIndex()
		{
			if(this.cachedNameCardList == null)
			{
				return;
			}

			this.Open();
			foreach(NameCardData data in this.cachedNameCardList)
			{
				if(data.IsCoyoteIndexChanged)
				{
					NameCardAttributeData d = new NameCardAttributeData();
					d.NameCardId = data.NameCardId;
					// One attribute object is reused for all six writes; only the fields that
					// differ are changed between calls.
					d.AttributeNumber = 1;
					d.AttributeKind = 23;
					d.AttributeValue = data.CoyoteRowIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					d.AttributeKind = 24;
					d.AttributeValue = data.CoyoteGroupIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					d.AttributeKind = 25;
					d.AttributeValue = data.CoyoteCreateDateIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					// The last three values are stored under the card ID with "_03" appended, not
					// under the plain ID.
					d.NameCardId = data.NameCardId + "_03";
					d.AttributeKind = 27;
					d.AttributeValue = data.CoyoteSubIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					d.AttributeKind = 28;
					d.AttributeValue = data.CoyoteNameCardIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					d.AttributeKind = 29;
					d.AttributeValue = data.CoyoteStarIndex.ToString();
					this.nameCardDao.UpdateAttribute(d);

					// The flag is cleared only after all six writes, so a card whose writes throw
					// part-way stays flagged.
					data.IsCoyoteIndexChanged = false;
				}
			}
		}
	}
}
