/*
 * Reads and writes a card database kept as one binary master file plus one JPEG per card face in a
 * CARDPIC folder under the root path. The master file is a 256-byte header followed by 64-byte
 * records placed by card id. Cards are joined by circular previous/next id links for registration
 * order, favourites and per-row groups, and the header holds the head id of each chain.
 * GetNameCardList decodes the records, walks those chains to fill the ordering fields and caches
 * the list; the add, edit and delete hooks change that list and call Save, which rebuilds every
 * chain, the header and all records. Between OnBegin and the outermost Commit, reads and writes go
 * to the in-memory copy in fileData and reach disk only on Commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Settings;
using LansaNo.Briterel.Common.Util;
using System.Drawing;
using LansaNo.Briterel.Common.Entity.Coyote;

namespace LansaNo.Briterel.Common.Model.NameCard
{
	/// <summary>
	/// コヨーテ用データベースモデル
	/// </summary>
	public class CoyoteNameCardDatabaseModel : NameCardDatabaseModel
	{
		#region フィールド
		/// <summary>
		/// The loaded cards, returned to callers as this same list object, so callers and the edit
		/// hooks share the instances. Null means the next GetNameCardList call reloads from the
		/// file.
		/// </summary>
		private List<NameCardData> cachedNameCardList;
		/// <summary>
		/// Clones of the cached cards, taken after a full load and on each Commit while a cache
		/// exists. GetNameCardData looks cards up here first.
		/// </summary>
		private List<NameCardData> orgNameCardList;
		/// <summary>
		/// In-memory image of the whole master file. Open fills it, and inside a transaction
		/// WriteToFile replaces it, so changes reach disk only at Commit.
		/// </summary>
		protected byte[] fileData;
		/// <summary>
		/// Transaction nesting depth: OnBegin adds one and Commit removes one. Only the step from 1
		/// to 0 writes the file.
		/// </summary>
		private int transaction = 0;
		/// <summary>
		/// Set only by the device constructor; with stock data it stays null, and so does the
		/// DriveInfo property.
		/// </summary>
		protected DriveInfo driveInfo;
		protected string rootPath;
		protected string masterFilePath;
		protected string nameCardDirectoryPath;
		#endregion

		#region メソッド
		/// <summary>
		/// Outside a transaction the file is read again on every call, so each read sees the
		/// current disk contents. Inside one, the first read is kept and later calls reuse it,
		/// including any changes WriteToFile stored there.
		/// </summary>
		protected void Open()
		{
			if (fileData == null || transaction == 0)
			{
				fileData = File.ReadAllBytes(this.masterFilePath);
			}
		}
		
		private void Close()
		{
			// Dropping the buffer forces the next Open to read the file again.
			fileData = null;
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// The root is normally Path\StockName. It falls back to Path itself only when all three
		/// hold: that folder does not exist, GetDirectoryName of Path is null (as for a drive
		/// root), and there is no library id. Both file locations are derived from the final root.
		/// </summary>
		internal CoyoteNameCardDatabaseModel(StockManagementData stockData) : base(stockData)
		{
			rootPath = Path.Combine(stockData.Path, stockData.StockName);

			if (!Directory.Exists(this.rootPath) &&
				Path.GetDirectoryName(stockData.Path) == null &&
				string.IsNullOrEmpty(stockData.LibraryId))
			{
				// 旧方式
				rootPath = stockData.Path;
			}

			masterFilePath = Path.Combine(rootPath, "MEQRU.DAT");
			nameCardDirectoryPath = Path.Combine(rootPath, "CARDPIC");
		}

		/// <summary>
		/// For a device, the master file and the image folder sit directly under the device root,
		/// and drive information is fetched once here.
		/// </summary>
		internal CoyoteNameCardDatabaseModel(DeviceManagementData deviceData) : base(deviceData)
		{
			this.rootPath = deviceData.RootPath;
			masterFilePath = System.IO.Path.Combine(rootPath, "MEQRU.DAT");
			nameCardDirectoryPath = System.IO.Path.Combine(rootPath, "CARDPIC");
			this.driveInfo = GetDriveInfo();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Decodes the four ASCII characters at offset 4 as one, two and one digit. "1000", which
		/// CreateDatabase writes, gives 1, int.Parse("00") = 0 and 0, so Version 1.0.0. A missing
		/// file or one under 256 bytes falls back to the base value, and a non-digit character
		/// makes int.Parse throw.
		/// </summary>
		public override Version DatabaseVersion
		{
			get
			{
				if (!File.Exists(masterFilePath))
				{
					return base.DatabaseVersion;
				}

				Open();
				if (fileData.Length < 0x100)
				{
					return base.DatabaseVersion;
				}

				// ファイルバージョン（4バイト、ASCII）
				byte[] data = fileData;
				string s = Encoding.ASCII.GetString(data, 4, 4);
				int n1, n2, n3;
				n1 = int.Parse(s[0].ToString());
				n2 = int.Parse(s[1].ToString() + s[2].ToString());
				n3 = int.Parse(s[3].ToString());
				return new Version(n1, n2, n3);
			}
		}

		public override string[] ItemNames
		{
			get
			{
				return new string[]
                    {
                        "No.",
                        "お気に入り",
                        "お気に入り順",
                        "インデックス",
                        "グループ",
                        "グループ内番号",
                        "登録日",
                        "登録日番号",
                        "名刺画像ファイル名（表面）",
                        "名刺画像ファイル名（裏面）",
                    };
			}
		}

		public override DriveInfo DriveInfo
		{
			get { return driveInfo; }
		}

		public override string RootPath
		{
			get { return this.rootPath; }
		}

		public string MasterFilePath
		{
			get { return this.masterFilePath; }
		}

		/// <summary>
		/// Takes the 16 bytes at 0x3C, where CreateDatabase stores the serial's GUID bytes. Returns
		/// an empty string when the file is missing or shorter than the header.
		/// </summary>
		protected override string GetSerialNumber()
		{
			if (!File.Exists(this.masterFilePath))
			{
				return string.Empty; ;
			}

			Open();

			if (fileData.Length < 0x100)
			{
				return string.Empty;
			}

			byte[] bytes = new byte[16];
			Array.Copy(fileData, 0x3C, bytes, 0, 16);
			string value = Util.GuidFactory.GuidString(bytes);
			return value;
		}

		/// <summary>
		/// 10000 matches the id limit used when choosing a new id in OnAddNameCardData and when
		/// laying out records in MakeDataBytes.
		/// </summary>
		public override int NameCardSaveMaxCount
		{
			get { return 10000; }
		}

		public override int OtherCardSaveMaxCount
		{
			get { return 10000; }
		}

		public override int MyCardSaveMaxCount
		{
			get { return 10000; }
		}

		/// <summary>
		/// Reads a 2-byte little-endian value at LanguageModeOffset (232): 0 is Japanese, 1 is
		/// English and anything else is Unknown. UpdateRowAndGroup uses the English result to move
		/// cards out of the kana rows.
		/// </summary>
		public override LanguageMode LanguageMode
		{
			get
			{
				if (!System.IO.File.Exists(this.masterFilePath))
				{
					return LanguageMode.Unknown; ;
				}

				Open();

				if (fileData.Length < 0x100)
				{
					return LanguageMode.Unknown;
				}

				byte[] data = fileData;
				int b = GetInt32(data, LanguageModeOffset, 2);

				if (b == 0)
				{
					return LanguageMode.Japanese;
				}
				else if (b == 1)
				{
					return LanguageMode.English;
				}
				else
				{
					return LanguageMode.Unknown;
				}
			}
		}
		#endregion

		#region メソッド
		protected override void OnDispose()
		{
			Close();
		}

		/// <summary>
		/// Closing only at depth 0 makes the outermost transaction start from a fresh read of the
		/// file. Nested begins keep the buffer the outer level has already changed.
		/// </summary>
		protected override void OnBegin()
		{
			// トランザクションの外で読んだ内容は Commit で書き戻さない（読み込みのたびに書き直し、画面からの読み取りとぶつかっていた）
			if (transaction == 0) Close();
			transaction++;
		}

		/// <summary>
		/// An inner Commit only decrements the depth and refreshes the snapshot. The outermost
		/// Commit writes fileData when a buffer exists, then clears it, resets the depth, snapshots
		/// the cache and clears ImportMethodData. If no buffer was ever loaded, it only resets that
		/// state.
		/// </summary>
		public override void Commit()
		{
			if (this.transaction > 1)
			{
				// 入れ子
				this.transaction--;
				BackupCache();
			}
			else if (this.fileData != null && this.transaction == 1)
			{
				File.WriteAllBytes(masterFilePath, fileData);
				Close();
				this.transaction = 0;
				BackupCache();
				this.ImportMethodData = null;
			}
			else
			{
				Close();
				this.transaction = 0;
				this.ImportMethodData = null;
			}
		}

		/// <summary>
		/// Rebuilds orgNameCardList with a Clone of each cached card. When no list is cached it
		/// does nothing, so any earlier snapshot stays in place.
		/// </summary>
		private void BackupCache()
		{
			if (this.cachedNameCardList != null)
			{
				// キャッシュのバックアップを保持
				orgNameCardList = new List<NameCardData>();
				foreach (NameCardData data in this.cachedNameCardList)
				{
					orgNameCardList.Add(data.Clone() as NameCardData);
				}
			}
		}

		/// <summary>
		/// Discards the buffer and both lists, so unwritten changes in fileData and edits made to
		/// cached objects are dropped, and the next read reloads from disk.
		/// </summary>
		public override void Rollback()
		{
			Close();
			this.transaction = 0;
			this.ImportMethodData = null;
			this.cachedNameCardList = null;
			this.orgNameCardList = null;
		}

		protected override void ClearCache()
		{
			this.cachedNameCardList = null;
			this.orgNameCardList = null;
		}

		/// <summary>
		/// Linear search by exact id string, returning null when nothing matches. It prefers the
		/// snapshot, so it returns the cloned copy rather than the object in the cached list, and
		/// edits made to cached cards since the last snapshot are not visible here.
		/// </summary>
		public override NameCardData GetNameCardData(string nameCardId)
		{
			List<NameCardData> list = this.orgNameCardList;
			if (list == null)
			{
				list = GetNameCardList();
			}

			foreach (NameCardData data in list)
			{
				if (data.NameCardId == nameCardId)
				{
					return data;
				}
			}

			return null;
		}

		/// <summary>
		/// Records begin after this many bytes. 256 is also the 0x100 minimum size that every
		/// reader checks before parsing.
		/// </summary>
		protected virtual int HeaderLength
		{
			get { return 256; }
		}

		/// <summary>
		/// お気に入りのオフセットを返す
		/// </summary>
		protected virtual int FavoriteStartOffset
		{
			get { return 230; }
		}


		/// <summary>
		/// アプリの言語モードのオフセットを返す。
		/// </summary>
		protected virtual int LanguageModeOffset
		{
			get { return 232; }
		}

		/// <summary>
		/// Row slots 0 through 36, 37 in all. The header has one 4-byte slot per row from offset
		/// 80, so the last slot ends at 80 + 37 * 4 = 228, exactly where the favourite count at
		/// FavoriteStartOffset - 2 begins.
		/// </summary>
		protected virtual int MaxIndex
		{
			get { return 36; }
		}

		/// <summary>
		/// バイナリファイルのバージョンを返す。
		/// </summary>
		protected virtual string FileVersion
		{
			get { return "1000"; }
		}

		/// <summary>
		/// プログラムのバージョンを返す。
		/// </summary>
		protected virtual string ProgramVersion
		{
			get { return "1000"; }
		}


		/// <summary>
		/// 名刺データを取得するメソッド
		/// </summary>
		/// <returns>名刺データのリスト</returns>
		public override List<NameCardData> GetNameCardList()
		{
			// Each repeat call re-sorts the shared list by DisplayOrder, because Save and
			// OnAddNameCardData leave it sorted by id. List.Sort is unstable, so cards with equal
			// orders may swap places.
			if (cachedNameCardList != null)
			{
				// 主キーに依存したくないので、2回目以降のアクセスはソートする。
				cachedNameCardList.Sort((x, y) =>
				{
					int n = x.DisplayOrder.CompareTo(y.DisplayOrder);
					if (n != 0)
					{
						return n;
					}

					return 0;
				});

				return cachedNameCardList;
			}

			cachedNameCardList = new List<NameCardData>();

			if (!System.IO.File.Exists(this.masterFilePath))
			{
				throw new BriterelException(
					BriterelErrorCode.DatabaseError, "MEQRU.DATが存在しない", new System.Data.SQLite.SQLiteException(
					System.Data.SQLite.SQLiteErrorCode.Error, "Database not found.")); ;
			}

			Open();
			int fileSize = fileData.Length;
			if (fileSize < 0x100)
			{
				throw new BriterelException(BriterelErrorCode.UnknownError, "MEQRU.DATのファイルサイズ不正　filesize=" + fileSize);
			}

			Dictionary<string, NameCardData> dictionary = new Dictionary<string, NameCardData>();

			// 名刺データリスト取得
			int cardCount = NameCardCount;
			int acquiredNameCardCount = 0;
			// One 64-byte record per id from the end of the header, so in files written by
			// MakeDataBytes the record at 256 + 64 * n is id n. A trailing partial record is
			// ignored.
			for (int i = HeaderLength; i + 0x40 <= fileSize; i += 0x40)
			{
				if (CancellationPending)
				{
					cachedNameCardList = null;
					return new List<NameCardData>();
				}

				NameCardData ncd = new NameCardData();
				ncd.DeviceId = 4;
				// Bit 0x8000 set marks an unused slot, which MakeDataBytes writes for gaps, and
				// such slots are skipped. Bit 0x01 marks a back image, 0x02 a favourite, and 0x400
				// and 0x800 each give their face 180 degrees.
				int statusFlag = GetInt32(fileData, i, 2);

				if ((statusFlag & 0x8000) == 0)
				{
					ncd.HasBackImage = ((statusFlag & 0x01) != 0);
					ncd.FrontImageAngle = (statusFlag & 0x400) != 0 ? 180 : 0;
					ncd.BackImageAngle = (statusFlag & 0x800) != 0 ? 180 : 0;

					ncd.Star = ((statusFlag & 0x02) != 0);

					// Eight date characters at +26 and six time characters at +34. The raw 14
					// characters go to CoyoteCreateTime so MakeDataBytes can write them back
					// unchanged. The display copies have spaces turned into zeros, because the
					// writer space-pads, so a month written as " 3" reads as "03".
					string strDate = Encoding.UTF8.GetString(fileData, i + 26, 8);
					string strTime = Encoding.UTF8.GetString(fileData, i + 34, 6);
					string str = strDate + strTime;
					strDate = strDate.Replace(' ', '0');
					strTime = strTime.Replace(' ', '0');

					ncd.CreateTime = strDate + " " + strTime;	// 登録日時
					ncd.CreateDate = strDate;					// 登録日
					ncd.CoyoteCreateTime = str;

					// The record's own id sits at +40. The group-previous link at +44 is not read
					// back.
					ncd.NameCardId = GetInt32(fileData, i + 40, 2).ToString();
					ncd.GroupNextIndex = GetInt32(fileData, i + 42, 2);
					ncd.NameCardNextIndex = GetInt32(fileData, i + 46, 2);
					ncd.NameCardPrevIndex = GetInt32(fileData, i + 48, 2);
					ncd.RegistOrderNextIndex = GetInt32(fileData, i + 50, 2);
					ncd.RegistOrderPrevIndex = GetInt32(fileData, i + 52, 2);
					ncd.StarNextIndex = GetInt32(fileData, i + 54, 2);
					ncd.StarPrevIndex = GetInt32(fileData, i + 56, 2);
					ncd.GroupNameCardCount = GetInt32(fileData, i + 58, 2);

					// The last byte of the record: bit 1 adds 90 degrees to the front angle and
					// bit 2 to the back, so 0x400 together with bit 1 gives 270. Bit 4 marks the
					// card as group classified.
					int statusFlag3 = GetInt32(fileData, i + 63, 1);
					if ((statusFlag3 & 0x01) != 0)
					{
						ncd.FrontImageAngle += 90;
					}
					if ((statusFlag3 & 0x02) != 0)
					{
						ncd.BackImageAngle += 90;
					}

					if ((statusFlag3 & 0x04) != 0)
					{
						ncd.IsCoyoteGroupClassified = true;
					}

					cachedNameCardList.Add(ncd);

					// Maps each id string to its card for the link walks that follow. Two used
					// records carrying the same id make Add throw.
					dictionary.Add(ncd.NameCardId, ncd);

					acquiredNameCardCount++;

					if (acquiredNameCardCount % 500 == 0)
					{
						if (cardCount > 0)
						{
							// First 20% of progress. Integer division comes before the scaling:
							// 500 of 2000 cards gives 500 * 100 / 2000 = 25, then 25 * 0.2 = 5.
							ReportProgress((int)(acquiredNameCardCount * 100 / cardCount * 0.2));
						}
					}
				}
			}

			ReportProgress(20);

			// インデックスのリストを取得
			acquiredNameCardCount = 0;

			// 段の最大個数は37
			for (int rowIndex = 0; rowIndex <= MaxIndex; rowIndex++)
			{
				if (CancellationPending)
				{
					cachedNameCardList = null;
					return new List<NameCardData>();
				}

				// For each row, the header holds a 2-byte group count at 80 + 4r and a 2-byte
				// first-card id at 82 + 4r, with 0xFFFF meaning an empty row. Row 2 uses offsets
				// 88 and 90.
				int offset = 80 + (rowIndex * 4);
				int numberOfGroups = GetInt32(fileData, offset, 2);
				int firstIndexValue = GetInt32(fileData, offset + 2, 2);
				if (firstIndexValue != 0xFFFF)
				{
					// The head id must belong to a loaded record; otherwise the indexer throws
					// KeyNotFoundException.
					NameCardData ncd = dictionary[firstIndexValue.ToString()];

					for (int i = 1; i <= numberOfGroups; i++)
					{
						// Card links inside a group are circular: the last card's
						// NameCardNextIndex points back to the group head, as UpdateRowAndGroup
						// writes them. After GroupNameCardCount steps ncd is the head again, and
						// only the head carries GroupNextIndex. A group with ids 5, 7, 9 walks
						// 5→7→9→5.
						for (int j = ncd.GroupNameCardCount, k = 1; k <= j; k++)
						{
							// The slot number is stored in SubIndex for version 2 and later
							// formats and in RowIndex otherwise, matching how UpdateRowAndGroup
							// groups cards.
							if (IsCoyoteVer2OrLater)
							{
								ncd.CoyoteSubIndex = rowIndex;
							}
							else
							{
								ncd.CoyoteRowIndex = rowIndex;
							}
							ncd.CoyoteGroupIndex = i;
							ncd.CoyoteNameCardIndex = k;

							// 同じグループ内の次の名刺
							acquiredNameCardCount++;

							if (acquiredNameCardCount % 500 == 0)
							{
								if (cardCount > 0)
								{
									ReportProgress(20 + (int)(acquiredNameCardCount * 100 / cardCount * 0.2));
								}
							}

							string nameCardIndexString = ncd.NameCardNextIndex.ToString();
							ncd = null;
							// A link to an unknown id ends the walk. With ncd null, the outer loop
							// also stops, so the remaining groups of this row keep their previous
							// values.
							if (!dictionary.ContainsKey(nameCardIndexString))
							{
								break;
							}

							ncd = dictionary[nameCardIndexString];
						}

						if (ncd == null)
						{
							break;
						}

						// 次のグループを取得する。
						string groupIndexString = ncd.GroupNextIndex.ToString();
						if (!dictionary.ContainsKey(groupIndexString))
						{
							break;
						}

						ncd = dictionary[groupIndexString];
					}
				}
			}

			ReportProgress(40);

			// 新着順のインデックスを取得
			int firstRegistOrder = GetInt32(fileData, 78, 2);
			if (firstRegistOrder != 0xFFFF)
			{
				NameCardData ncd = dictionary[firstRegistOrder.ToString()];
				acquiredNameCardCount = 0;
				for (int i = 1; i <= NameCardCount; i++)
				{
					if (CancellationPending)
					{
						cachedNameCardList = null;
						return new List<NameCardData>();
					}

					ncd.DisplayOrder = i;

					acquiredNameCardCount++;

					if (acquiredNameCardCount % 500 == 0)
					{
						if (cardCount > 0)
						{
							ReportProgress(40 + (int)(acquiredNameCardCount * 100 / cardCount * 0.4));
						}
					}

					string registOrderIndexString = ncd.RegistOrderNextIndex.ToString();
					ncd = null;
					if (!dictionary.ContainsKey(registOrderIndexString))
					{
						break;
					}

					ncd = dictionary[registOrderIndexString];
				}
			}

			ReportProgress(60);

			// 「お気に入り」設定名刺のインデックスを取得
			int firstStar = GetInt32(fileData, FavoriteStartOffset, 2);
			acquiredNameCardCount = 0;
			if (firstStar != 0xFFFF)
			{
				NameCardData ncd = dictionary[firstStar.ToString()];
				int favoriteCount = GetInt32(fileData, FavoriteStartOffset - 2, 2);
				for (int i = 1; i <= favoriteCount; i++)
				{
					if (this.CancellationPending)
					{
						cachedNameCardList = null;
						return new List<NameCardData>();
					}

					ncd.CoyoteStarIndex = i;

					acquiredNameCardCount++;
					if (acquiredNameCardCount % 500 == 0)
					{
						if (cardCount > 0)
						{
							ReportProgress(60 + (int)(acquiredNameCardCount * 100 / cardCount * 0.2));
						}
					}

					string starIndexString = ncd.StarNextIndex.ToString();
					ncd = null;
					if (!dictionary.ContainsKey(starIndexString))
					{
						break;
					}

					ncd = dictionary[starIndexString];
				}
			}

			ReportProgress(80);

			// DisplayOrder is now set from the registration chain, so the per-date index can be
			// computed on the list sorted by it.
			acquiredNameCardCount = 0;

			// 登録日指標
			UpdateCreateDateIndex(cachedNameCardList);

			if (this.CancellationPending)
			{
				cachedNameCardList = null;
				return new List<NameCardData>();
			}

			ReportProgress(90);
			// The snapshot is taken only after a complete load, so GetNameCardData sees every
			// loaded card.
			BackupCache();

			ReportProgress(100);
			return cachedNameCardList;
		}

		/// <summary>
		/// Reads the file into a local array instead of going through Open and fileData, so it
		/// reports the disk state and ignores an unsaved transaction buffer. Returns true at the
		/// first used record whose last byte lacks bit 0x04.
		/// </summary>
		public bool HasGroupUnclassifiedData
		{
			get
			{
				// グループ分け済みでない名刺データがあるかを確認する

				if (!System.IO.File.Exists(this.masterFilePath))
				{
					throw new BriterelException(
						BriterelErrorCode.DatabaseError, "MEQRU.DATが存在しない", new System.Data.SQLite.SQLiteException(
						System.Data.SQLite.SQLiteErrorCode.Error, "Database not found.")); ;
				}

				byte[] fileData = File.ReadAllBytes(masterFilePath);

				int fileSize = fileData.Length;
				if (fileSize < 0x100)
				{
					throw new BriterelException(BriterelErrorCode.UnknownError, "MEQRU.DATのファイルサイズ不正　filesize=" + fileSize);
				}

				// 名刺データリスト取得
				for (int i = HeaderLength; i + 0x40 <= fileSize; i += 0x40)
				{
					// フラグ領域取得(2byte)
					int statusFlag = GetInt32(fileData, i, 2);
					// ステータス(1byte)
					int Status = GetInt32(fileData, i + 63, 1);

					// フラグチェック（使用中：0，空白：1）
					if ((statusFlag & 0x8000) == 0)
					{
						// ステータスチェック（グループ分け済み：0x04）
						if ((Status & 0x04) == 0)
						{
							return true;
						}
					}
				}

				return false;
			}
		}

		/// <summary>
		/// False for this format, so GetNameCardList and UpdateRowAndGroup key the row slots on
		/// CoyoteRowIndex.
		/// </summary>
		public override bool IsCoyoteVer2OrLater
		{
			get
			{
				return false;
			}
		}

		public virtual bool NeedUpgrade
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 登録日指標を更新する。
		/// </summary>
		/// <param name="list"></param>
		private void UpdateCreateDateIndex(List<NameCardData> list)
		{
			// After sorting the caller's list by DisplayOrder in place, numbers each run of
			// adjacent cards sharing a CreateDate from 1. Dates A, A, B, A give 1, 2, 1, 1: a date
			// that comes back later starts a new run.
			list.Sort((x, y) =>
			{
				int n = x.DisplayOrder.CompareTo(y.DisplayOrder);
				if (n != 0)
				{
					return n;
				}

				return 0;
			});

			int i = 1;
			string s = null;
			foreach (NameCardData ncd in list)
			{
				string str = ncd.CreateDate;
				if (s == null || str != s)
				{
					i = 1;
					s = str;
				}

				ncd.CoyoteCreateDateIndex = i;
				i++;
			}
		}

		/// <summary>
		/// バイト配列からInt32に変換する。
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="startIndex"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		protected int GetInt32(byte[] bytes, int startIndex, int size)
		{
			// Little-endian: reads bytes from last to first, multiplying by 256 each time. Bytes
			// 0x34 0x12 give 0x12, then 0x12 * 256 + 0x34 = 0x1234. Callers here use sizes 1 and
			// 2.
			int n = 0;
			for (int i = size - 1; i >= 0; i--)
			{
				n = (n * 0x100) + bytes[i + startIndex];
			}
			return n;
		}

		/// <summary>
		/// No separate originals are stored, so both Org variants return the same images as the
		/// display methods.
		/// </summary>
		public override Image GetFrontImageOrg(NameCardData data)
		{
			return GetFrontImage(data);
		}

		/// <summary>
		/// The id is parsed and zero-padded to five digits, so "42" becomes P00042F.JPG in CARDPIC.
		/// Any failure while loading the file yields the placeholder image, but a non-numeric id
		/// throws before the try.
		/// </summary>
		public override Image GetFrontImage(NameCardData data)
		{
			string fileName = data.NameCardId;
			int n = int.Parse(fileName);
			fileName = string.Format("P{0:D5}F.JPG", n);
			string path = nameCardDirectoryPath;

			path = Path.Combine(path, fileName); 

			try
			{
				return Util.ImageUtility.FromFile(path);
			}
			catch
			{
				return Properties.Resources.thumbnail_noimage;
			}
		}

		public override Image GetBackImageOrg(NameCardData data)
		{
			return GetBackImage(data);
		}

		/// <summary>
		/// Returns null without touching disk when HasBackImage is false. Otherwise it uses the
		/// same naming with B and the same placeholder fallback.
		/// </summary>
		public override Image GetBackImage(NameCardData data)
		{
			if (!data.HasBackImage)
			{
				return null;
			}

			string fileName = data.NameCardId;
			int n = int.Parse(fileName);
			fileName = string.Format("P{0:D5}B.JPG", n);
			string path = nameCardDirectoryPath;

			path = Path.Combine(path, fileName);

			try
			{
				return Util.ImageUtility.FromFile(path);
			}
			catch
			{
				return Properties.Resources.thumbnail_noimage;
			}
		}

		/// <summary>
		/// Count at offset 76 (0x4C), which MakeHeaderBytes writes as the list size.
		/// GetNameCardList uses it to bound the order walk and to scale progress.
		/// </summary>
		public override int NameCardCount
		{
			get
			{
				if (!System.IO.File.Exists(this.masterFilePath))
				{
					return 0;
				}

				Open();

				if (fileData.Length < 0x100)
				{
					return 0;
				}

				int n = GetInt32(fileData, 76, 2);
				return n;
			}
		}

		/// <summary>
		/// subIndex is ignored; only the slot at 80 + 4 * rowIndex is read.
		/// </summary>
		public override int GetGroupCount(int rowIndex, int subIndex)
		{
			return _GetGroupCount(rowIndex);
		}

		protected int _GetGroupCount(int index)
		{
			if (!System.IO.File.Exists(this.masterFilePath))
			{
				return 0;
			}

			Open();

			if (fileData.Length < 0x100)
			{
				return 0;
			}

			int n = GetInt32(fileData, 80 + (index * 4), 2);
			return n;
		}

		public override int MyCardCount
		{
			get { return 0; }
		}

		/// <summary>
		/// 名刺データの編集中
		/// </summary>
		/// <param name="data">名刺データオブジェクト</param>
		protected override void OnEditNameCardData(NameCardData data)
		{
			// Replaces the cached entry with the matching id by the passed object, then Save
			// rebuilds every chain. Passing the id as primaryId puts this card first among ties.
			// An unknown id saves nothing.
			List<NameCardData> list = this.GetNameCardList();

			bool isFound = false;
			for (int i = 0; i < list.Count; i++)
			{
				NameCardData dbData = list[i];
				if (dbData.NameCardId == data.NameCardId)
				{
					list[i] = data;
					isFound = true;
					break;
				}
			}

			if (isFound)
			{
				Save(list, data.NameCardId);
			}
		}


		// 追加

		/// <summary>
		/// 名刺データを追加する
		/// </summary>
		/// <param name="data">名刺データオブジェクト</param>
		/// <param name="frontImage">名刺の表面画像</param>
		/// <param name="backImage">名刺の裏面画像</param>
		protected override void OnAddNameCardData(NameCardData data, Image frontImage, Image backImage)
		{
			string rowConsonant;

			if (frontImage == null)
			{
				frontImage = Properties.Resources.thumbnail_noimage;
			}

			// Without import data, only pre-version-2 formats adjust placement. A negative row
			// becomes 0; otherwise SubIndex is set to the MinValue of the table entry for that
			// row.
			if (this.ImportMethodData == null)
			{
				if (!IsCoyoteVer2OrLater)
				{
					if (data.CoyoteRowIndex < 0)
					{
						data.CoyoteRowIndex = 0;
					}
					else
					{
						// 渡されたRowIndexからSubIndexを算出する。
						data.CoyoteSubIndex = NameCardData.CoyoteRowIndexToSubIndexTable[data.CoyoteRowIndex].MinValue;
					}
				}
			}
			else
			{
				// インポート時
				if (this.ImportMethodData.ImportMethod != CoyoteImportMethods.AutoSaveByCompany)
				{
					// AutoSaveByCompany leaves placement unchanged. By name, the row is the
					// position of the initial in the row string: '?' is 0, A to Z are 1 to 26, and
					// kana rows follow from 27. IndexOf gives -1 when the initial is absent, and
					// UpdateRowAndGroup then raises the row to 0. Group -1 and card -1 become 1
					// and Int32.MaxValue there, so the card lands at the end of group 1.
					if (this.ImportMethodData.ImportMethod == CoyoteImportMethods.AutoSaveByName)
					{
						rowConsonant = GetRowConsonant(data.NameKana);
						data.CoyoteRowIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあかさたなはまやらわ".IndexOf(rowConsonant);
						rowConsonant = GetSubConsonant(data.NameKana);
						data.CoyoteSubIndex = "?ABCDEFGHIJKLMNOPQRSTUVWXYZあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわをん".IndexOf(rowConsonant);
						data.CoyoteGroupIndex = -1;
						data.CoyoteNameCardIndex = -1;
					}
					else if (this.ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToNewGroup)
					{
						// Both group modes copy the target row, sub and group from
						// ImportMethodData. Card index -1 puts the card at the end of that group
						// after normalisation.
						data.CoyoteRowIndex = this.ImportMethodData.RowIndex;
						data.CoyoteSubIndex = this.ImportMethodData.SubIndex;
						data.CoyoteGroupIndex = this.ImportMethodData.GroupIndex;
						data.CoyoteNameCardIndex = -1;
					}
					else if (this.ImportMethodData.ImportMethod == CoyoteImportMethods.SaveToExistsGroup)
					{
						data.CoyoteRowIndex = this.ImportMethodData.RowIndex;
						data.CoyoteSubIndex = this.ImportMethodData.SubIndex;
						data.CoyoteGroupIndex = this.ImportMethodData.GroupIndex;
						data.CoyoteNameCardIndex = -1;
					}
				}
				// Every imported card is flagged classified, which MakeDataBytes writes as bit 4
				// of the record's last byte.
				data.IsCoyoteGroupClassified = true;
			}

			// The shared cached list is sorted in place by numeric id so the gap scan below can
			// compare positions with ids.
			List<NameCardData> list = GetNameCardList();

			// データの順番をNameCardIdで安定化させる
			list.Sort((x, y) =>
			{
				int x1 = int.Parse(x.NameCardId);
				int y1 = int.Parse(y.NameCardId);

				int comp = x1.CompareTo(y1);
				if (comp != 0)
				{
					return comp;
				}

				return 0;
			});

			// 追加する挿入位置を見つける。
			int insertPosition = -1;
			int cur = 0;
			// Finds the smallest free id: the first i below the id of the card at cur is a gap.
			// Ids 0, 1, 3 give 2. With no gaps the result is list.Count. If all ids 0–9999 are
			// taken, the loop ends with insertPosition still -1.
			for (int i = 0; i < 10000; i++)
			{
				if (cur >= list.Count)
				{
					// リストの最後の後ろにつける
					insertPosition = list.Count;
					break;
				}

				NameCardData data2 = list[cur];
				int posID = int.Parse(data2.NameCardId);
				if (i < posID)
				{
					insertPosition = i;
					break;
				}
				cur++;
			}

			// The id must be set before SaveImage, because the image file names are derived from
			// it.
			data.NameCardId = insertPosition.ToString();

			// 登録日時が指定されていない場合はシステム日付を登録する
			data.CreateTime = data.FormattedCreateTime;
			// An empty formatted time is replaced by the current local time in yyyy/MM/dd
			// HH:mm:ss.
			if (data.CreateTime.Length == 0)
			{
				data.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			}

			data.UpdateTime = "";
			data.ContactTime = "";
			data.HasFreeHandMemo = false;

			// SaveImage runs for the back even when it is null, which deletes any back file left
			// under a reused id. The front has a placeholder by this point, so a front file is
			// always written.
			SaveImage(data, frontImage, "F");
			SaveImage(data, backImage, "B");

			if (backImage != null)
			{
				data.HasBackImage = true;
			}
			else
			{
				data.HasBackImage = false;
			}

			// The card is appended, and Save gets the new id as primaryId so it comes before
			// equal-ranked cards in every chain.
			list.Add(data);
			Save(list, data.NameCardId);
		}

		/// <summary>
		/// 行の頭文字を取得する
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		protected virtual string GetRowConsonant(string str)
		{

			// Chains three StringUtility conversions. The result is looked up in the row string in
			// OnAddNameCardData.
			string rowConsonant = StringUtility.ConvertToConsonant(str);
			rowConsonant = StringUtility.ConvertToKanaIndex(rowConsonant);
			rowConsonant = StringUtility.ConvertToHalfWidth(rowConsonant);
			return rowConsonant;
		}

		/// <summary>
		/// 属する分類小を取得する
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		protected virtual string GetSubConsonant(string str)
		{
			string subConsonant = StringUtility.ConvertToConsonant(str);
			// "他" maps to "?", which is position 0 in the sub string.
			subConsonant = subConsonant == "他" ? "?" : subConsonant;
			subConsonant = StringUtility.ConvertToHalfWidth(subConsonant);
			return subConsonant;
		}

		/// <summary>
		/// 名刺データの表面画像を変更する
		/// </summary>
		/// <param name="data">名刺データオブジェクト</param>
		/// <param name="image">変更後の表面画像</param>
		protected override void OnChangeFrontImage(NameCardData data, Image image)
		{
			// Only the JPEG is rewritten. The master record holds fixed file names and no
			// front-image flag, so it needs no Save.
			SaveImage(data, image, "F");
		}

		/// <summary>
		/// 名刺データの裏面画像を変更する
		/// </summary>
		/// <param name="data">名刺データオブジェクト</param>
		/// <param name="image">変更後の裏面画像</param>
		protected override void OnChangeBackImage(NameCardData data, Image image)
		{
			// The back flag follows whether an image was given, and the record is then rewritten
			// so status bit 0x01 matches.
			SaveImage(data, image, "B");

			if (image != null)
			{
				data.HasBackImage = true;
			}
			else
			{
				data.HasBackImage = false;
			}

			// MEQRU.DATの更新
			List<NameCardData> list = GetNameCardList();

			bool isFound = false;
			for (int i = 0; i < list.Count; i++)
			{
				NameCardData dbData = list[i];
				if (dbData.NameCardId == data.NameCardId)
				{
					list[i] = data;
					isFound = true;
					break;
				}
			}

			if (isFound)
			{
				Save(list, data.NameCardId);
			}
		}

		/// <summary>
		/// 名刺のJPGファイルを保存する。
		/// </summary>
		/// <param name="data"></param>
		/// <param name="image"></param>
		/// <param name="suffix"></param>
		private void SaveImage(NameCardData data, Image image, string suffix)
		{
			// ファイル名
			int iNameCardID = int.Parse(data.NameCardId);
			string jpgName = string.Format("P{0:D5}{1}.JPG", iNameCardID, suffix);
			string path = nameCardDirectoryPath;

			path = Path.Combine(path, jpgName);

			// 上書きの際には一旦ファイルを削除してから作る
			if (File.Exists(path))
			{
				File.Delete(path);
			}

			// 登録する名刺画像は縦長にしなければならない。
			if (image == null) { return; }

			// A landscape image is turned with RotateFlip, which changes the caller's Image object
			// in place.
			if (image.Width > image.Height)
			{
				image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}

			 byte[] buffer;

			// 縦フォーマットサイズは640*1080
			if (image.Size.Width != 640 || image.Size.Height != 1080)
			{
				// Any other size is stretched to 640x1080 without keeping the aspect ratio, then
				// encoded with 75 passed to ImageUtility.ToBinary. The temporary bitmap is
				// disposed afterwards.
				using(Bitmap imageForSaving = new Bitmap(image, 640, 1080))
				{
					buffer = ImageUtility.ToBinary(imageForSaving, 75L);
				}
			}
			else
			{
				buffer = ImageUtility.ToBinary(image, 75L);
			}

			File.WriteAllBytes(path, buffer);
		}

		/// <summary>
		/// 名刺データの裏面画像を削除する
		/// </summary>
		/// <param name="data"></param>
		protected override void OnDeleteBackImage(NameCardData data)
		{
			// ファイル名
			int iNameCardID = int.Parse(data.NameCardId);
			// Deletes the back file if present, clears the flag, and rewrites the record when the
			// card is in the cached list.
			string jpgName = string.Format("P{0:D5}B.JPG", iNameCardID);
			string path = nameCardDirectoryPath;

			path = Path.Combine(path, jpgName);

			if (File.Exists(path))
			{
				File.Delete(path);
			}

			data.HasBackImage = false;

			// MEQRU.DATの更新
			List<NameCardData> list = GetNameCardList();

			bool isFound = false;
			for (int i = 0; i < list.Count; i++)
			{
				NameCardData dbData = list[i];
				if (dbData.NameCardId == data.NameCardId)
				{
					list[i] = data;
					isFound = true;
					break;
				}
			}

			if (isFound)
			{
				Save(list, data.NameCardId);
			}
		}

		/// <summary>
		/// 名刺データを削除する。
		/// </summary>
		/// <param name="data"></param>
		protected override void OnDeleteNameCardData(NameCardData data)
		{
			// Removes the first card with a matching id, deletes its front file, and deletes its
			// back file only when the passed object has HasBackImage. Save(list, null) runs even
			// when no id matched. The removed slot becomes a blank record, or the file shrinks by
			// 64 bytes per trailing slot when the highest id goes, because MakeDataBytes sizes the
			// data by the highest id.
			int nameCardId = int.Parse(data.NameCardId);
			List<NameCardData> list = GetNameCardList();

			for (int i = 0; i < list.Count; i++)
			{
				NameCardData dbData = list[i];

				if (dbData.NameCardId == data.NameCardId)
				{
					list.RemoveAt(i);

					string jpgName = string.Format("P{0:D5}F.JPG", nameCardId);
					string path = nameCardDirectoryPath;

					path = Path.Combine(path, jpgName);

					if (File.Exists(path))
					{
						File.Delete(path);
					}

					if (!data.HasBackImage)
					{
						break;
					}

					jpgName = string.Format("P{0:D5}B.JPG", nameCardId);
					path = nameCardDirectoryPath;

					path = Path.Combine(path, jpgName);

					// 裏面ありでもファイルが存在しない場合がある。
					if (!File.Exists(path))
					{
						break;
					}
					File.Delete(path);
					break;
				}
			}

			Save(list, null);
		}

		/// <summary>
		/// グループマスターデータリストを取得する
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <returns></returns>
		public override List<GroupMasterData> GetGroupMasterList(GroupKind groupKind)
		{
			return new List<GroupMasterData>();
		}

		/// <summary>
		/// グループの削除
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <param name="deleteList">削除するグループのリスト</param>
		public override void DeleteGroup(GroupKind groupKind, List<GroupMasterData> deleteList)
		{
		}

		/// <summary>
		/// グループ名の追加
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <param name="addList">追加するグループのリスト</param>
		public override void AddGroup(GroupKind groupKind, List<GroupMasterData> addList)
		{
		}

		/// <summary>
		/// グループ名の最大保存数
		/// </summary>
		/// <param name="groupKind">グループ種別</param>
		/// <returns></returns>
		public override int GroupSaveMaxCount(GroupKind groupKind)
		{
			// 独自データはグループマスタがないから無限大
			return Int32.MaxValue;
		}

		/// <summary>
		/// Any existing master file is replaced by a bare 256-byte header with no records. CARDPIC
		/// is created if missing, and images already in it are left untouched.
		/// </summary>
		public override void CreateDatabase()
		{
			// 無ければディレクトリを作る
			if (!Directory.Exists(rootPath))
			{
				FileUtil.CreateDirectory(rootPath);
			}

			// ゼロから作る。
			if (File.Exists(masterFilePath))
			{
				File.Delete(masterFilePath);
			}
			FileUtil.CreateFile(masterFilePath);

			byte[] buff = new byte[HeaderLength];

			// 0000 品番
			byte[] pn = Encoding.UTF8.GetBytes(AppSettings.PartNumberCoyote);
			Array.Copy(pn, 0, buff, 0, pn.Length);

			// 0004 ファイルバージョン
			byte[] fv = Encoding.UTF8.GetBytes(this.FileVersion);
			Array.Copy(fv, 0, buff, 4, fv.Length);

			// 0008 プログラムバージョン
			byte[] pv = Encoding.UTF8.GetBytes(this.ProgramVersion);
			Array.Copy(pv, 0, buff, 8, pv.Length);

			// 000C 0x00埋め
			byte[] bf = new byte[48];
			Array.Copy(bf, 0, buff, 0x0C, bf.Length);

			// 003C シリアル番号
			byte[] bytes = GuidFactory.GuidBytes(this.SerialNumber);
			Array.Copy(bytes, 0, buff, 0x3C, bytes.Length);

			// 先頭インデックスを0xFFFF（なし）で初期化する
			for (int i = 0x4E; i <= FavoriteStartOffset; i += 4)
			{
				// Steps of 4 from 78 to 230 put 0xFFFF at 39 head slots: the registration head at
				// 78, the 37 row heads at 82 + 4r, and the favourite head at 230. The counts at
				// 76, 80 + 4r and 228 stay 0.
				buff[i] = 0xff;
				buff[i + 1] = 0xff;
			}

			File.WriteAllBytes(masterFilePath, buff);

			if (!Directory.Exists(nameCardDirectoryPath))
			{
				FileUtil.CreateDirectory(nameCardDirectoryPath);
			}
		}

		/// <summary>
		/// No password is kept for this format: the check reports false and Auth accepts any input.
		/// </summary>
		public override bool PasswordCheck
		{
			get { return false; }
		}

		public override bool Auth(string password)
		{
			return true;
		}

		public override void UpdatePassword(string password)
		{
		}

		/// <summary>
		/// MEQRU.DAT（バイナリファイル）を保存する。
		/// </summary>
		/// <param name="list"></param>
		/// <param name="primaryId"></param>
		private void Save(List<NameCardData> list, string primaryId)
		{
			// The order of steps matters. UpdateRegistOrder resets StatusFlag to 0 before the
			// favourite and row steps OR in their bits, and MakeDataBytes adds the remaining bits
			// last. Each step re-sorts the list, ending sorted by id. The header is built from the
			// current header bytes, so part number, versions, serial and language are kept.
			if (!System.IO.File.Exists(this.masterFilePath))
			{
				throw new BriterelException(
					BriterelErrorCode.DatabaseError, "MEQRU.DATが存在しない", new System.Data.SQLite.SQLiteException(
					System.Data.SQLite.SQLiteErrorCode.Error, "Database not found.")); ;
			}

			// 新着順
			int firstRegistOrderIndex = UpdateRegistOrder(list, primaryId);

			// お気に入り順
			int[] starIndex = UpdateStarIndex(list, primaryId);
			int firstStarIndex = starIndex[0];
			int starCount = starIndex[1];

			// インデックス
			List<int>[] rowIndices = UpdateRowAndGroup(list, primaryId);
			List<int> firstRowIndexList = rowIndices[0];
			List<int> rowGroupCountList = rowIndices[1];

			// ヘッダーの更新
			byte[] headerBuff = MakeHeaderBytes(
				list,
				firstRegistOrderIndex,
				firstStarIndex,
				starCount,
				firstRowIndexList,
				rowGroupCountList);

			byte[] dataBuff = MakeDataBytes(list);

			WriteToFile(headerBuff, dataBuff);
		}

		/// <summary>
		/// 新着順を更新する
		/// </summary>
		/// <param name="list"></param>
		/// <returns>RegistOrderの最初のインデックス</returns>
		private int UpdateRegistOrder(List<NameCardData> list, string primaryId)
		{
			// DisplayOrderがない場合は最後に回す
			foreach (NameCardData data in list)
			{
				// A DisplayOrder of 0 or less becomes Int32.MaxValue, so unordered cards, such as
				// new ones, sort after ordered ones of the same date.
				if (data.DisplayOrder <= 0)
				{
					data.DisplayOrder = Int32.MaxValue;
				}

				data.StatusFlag = 0;
			}

			// Newest CreateDate first (the comparison is negated), then DisplayOrder, then
			// primaryId ahead of its equals. Other ties return 0, and List.Sort is unstable.
			list.Sort((x, y) =>
			{
				int comp;

				comp = x.CreateDate.CompareTo(y.CreateDate);
				if (comp != 0)
				{
					return comp * -1;
				}

				comp = x.DisplayOrder.CompareTo(y.DisplayOrder);
				if (comp != 0)
				{
					return comp;
				}

				if (x.NameCardId == y.NameCardId)
				{
					return 0;
				}
				else if (x.NameCardId == primaryId)
				{
					return -1;
				}
				else if (y.NameCardId == primaryId)
				{
					return 1;
				}

				return 0;
			});

			// With no cards the head stays 0xFFFF, which the header uses for an empty chain.
			int registOrderIndex = 0xFFFF;
			if (list.Count > 0)
			{
				registOrderIndex = int.Parse(list[0].NameCardId);
			}

			for (int i = 0; i < list.Count; i++)
			{
				NameCardData data = list[i];

				int nextIndex = -1;
				int prevIndex = -1;

				// Forms a ring: the last card's next is the head and the head's prev is the last.
				// Ids in order 4, 1, 7 give next 4→1→7→4 and prev 4→7. A single card links to
				// itself.
				if (i + 1 == list.Count)
				{
					nextIndex = registOrderIndex;
				}
				else
				{
					nextIndex = int.Parse(list[i + 1].NameCardId);
				}

				if (i == 0)
				{
					prevIndex = int.Parse(list[list.Count - 1].NameCardId);
				}
				else
				{
					prevIndex = int.Parse(list[i - 1].NameCardId);
				}

				data.RegistOrderNextIndex = nextIndex;
				data.RegistOrderPrevIndex = prevIndex;
				// DisplayOrder is renumbered 1..n in chain order. Flag 0x04 marks the head and
				// 0x08 the tail, so a lone card gets both.
				data.DisplayOrder = i + 1;

				if (i == 0)
				{
					data.StatusFlag |= 0x04;
				}

				if (i == list.Count - 1)
				{
					data.StatusFlag |= 0x08;
				}
			}

			// The per-date index is recomputed because DisplayOrder has just changed.
			UpdateCreateDateIndex(list);

			return registOrderIndex;
		}

		/// <summary>
		/// お気に入り順を更新する
		/// </summary>
		/// <param name="list"></param>
		/// <returns>Starの最初のインデックスと件数</returns>
		private int[] UpdateStarIndex(List<NameCardData> list, string primaryId)
		{
			// Every card's favourite links are reset to 0xFFFF first, so cards no longer marked
			// Star leave the chain.
			for (int i = 0; i < list.Count; i++)
			{
				NameCardData data = list[i];
				data.StarNextIndex = 0xFFFF;
				data.StarPrevIndex = 0xFFFF;
			}

			List<NameCardData> favoriteList = new List<NameCardData>();
			foreach (NameCardData data in list)
			{
				if (data.Star)
				{
					favoriteList.Add(data);
					// New favourites, with an index of 0 or less, get Int32.MaxValue and are
					// appended after existing ones. Non-favourites get index 0.
					if (data.CoyoteStarIndex <= 0)
					{
						data.CoyoteStarIndex = Int32.MaxValue;
					}
				}
				else
				{
					data.CoyoteStarIndex = 0;
				}
			}

			favoriteList.Sort((x, y) =>
			{
				int comp;

				comp = x.CoyoteStarIndex.CompareTo(y.CoyoteStarIndex);
				if (comp != 0)
				{
					return comp;
				}

				if (x.NameCardId == y.NameCardId)
				{
					return 0;
				}
				else if (x.NameCardId == primaryId)
				{
					return -1;
				}
				else if (y.NameCardId == primaryId)
				{
					return 1;
				}

				return 0;
			});


			int favoriteIndex = 0xFFFF;
			if (favoriteList.Count > 0)
			{
				favoriteIndex = int.Parse(favoriteList[0].NameCardId);
			}

			for (int i = 0; i < favoriteList.Count; i++)
			{
				NameCardData data = favoriteList[i];

				int nextIndex = -1;
				int prevIndex = -1;

				if (i == favoriteList.Count - 1)
				{
					nextIndex = favoriteIndex;
				}
				else
				{
					nextIndex = int.Parse(favoriteList[i + 1].NameCardId);
				}

				if (i == 0)
				{
					prevIndex = int.Parse(favoriteList[favoriteList.Count - 1].NameCardId);
				}
				else
				{
					prevIndex = int.Parse(favoriteList[i - 1].NameCardId);
				}

				data.StarNextIndex = nextIndex;
				data.StarPrevIndex = prevIndex;
				// Favourites are renumbered 1..count in ring order. Flag 0x10 marks the head and
				// 0x20 the tail.
				data.CoyoteStarIndex = i + 1;

				if (i == 0)
				{
					data.StatusFlag |= 0x10;
				}

				if (i == favoriteList.Count - 1)
				{
					data.StatusFlag |= 0x20;
				}
			}

			return new int[] { favoriteIndex, favoriteList.Count };
		}

		/// <summary>
		/// インデックスを更新する
		/// </summary>
		/// <param name="list"></param>
		/// <returns>段の最初のカードのインデックスとグループの数</returns>
		private List<int>[] UpdateRowAndGroup(List<NameCardData> list, string primaryId)
		{
			// 値を補正する
			foreach (NameCardData data in list)
			{
				// A negative row becomes 0, a group of 0 or less becomes 1, and a card index of 0
				// or less becomes Int32.MaxValue, so unplaced cards end up last in group 1 of
				// their row.
				if (data.CoyoteRowIndex < 0)
				{
					data.CoyoteRowIndex = 0;
				}

				if (data.CoyoteGroupIndex <= 0)
				{
					data.CoyoteGroupIndex = 1;
				}

				if (data.CoyoteNameCardIndex <= 0)
				{
					data.CoyoteNameCardIndex = Int32.MaxValue;
				}
			}

			if (LanguageMode == LanguageMode.English)
			{
				// 英語モードではかなの段は使わない
				foreach (NameCardData data in list)
				{
					// Rows from 27 up are the kana rows of the row string. In English mode these
					// cards move to row 0, group 1, last place.
					if (27 <= data.CoyoteRowIndex)
					{
						data.CoyoteRowIndex = 0;
						data.CoyoteGroupIndex = 1;
						data.CoyoteNameCardIndex = Int32.MaxValue;
					}
				}
			}

			// 値で安定化
			list.Sort((x, y) =>
			{
				int comp;

				// Sorts by row, sub, group and card index, then puts primaryId ahead of equals, so
				// groups come out contiguous and ordered.
				comp = x.CoyoteRowIndex.CompareTo(y.CoyoteRowIndex);
				if (comp != 0)
				{
					return comp;
				}

				comp = x.CoyoteSubIndex.CompareTo(y.CoyoteSubIndex);
				if (comp != 0)
				{
					return comp;
				}

				comp = x.CoyoteGroupIndex.CompareTo(y.CoyoteGroupIndex);
				if (comp != 0)
				{
					return comp;
				}

				comp = x.CoyoteNameCardIndex.CompareTo(y.CoyoteNameCardIndex);
				if (comp != 0)
				{
					return comp;
				}

				if (x.NameCardId == y.NameCardId)
				{
					return 0;
				}
				else if (x.NameCardId == primaryId)
				{
					return -1;
				}
				else if (y.NameCardId == primaryId)
				{
					return 1;
				}

				return 0;
			});

			List<int> rowIndexList = new List<int>();
			List<int> rowGroupCountList = new List<int>();

			// For each slot 0..MaxIndex, collects cards whose SubIndex (version 2 and later) or
			// RowIndex equals the slot; cards above MaxIndex are not collected. An empty slot gets
			// head 0xFFFF and a group count of 0.
			for (int rowIndex = 0; rowIndex <= MaxIndex; rowIndex++)
			{
				List<NameCardData> nameCardsList = new List<NameCardData>();
				foreach (NameCardData data in list)
				{
					if (IsCoyoteVer2OrLater)
					{
						if (data.CoyoteSubIndex == rowIndex)
						{
							nameCardsList.Add(data);
						}
					}
					else
					{
						if (data.CoyoteRowIndex == rowIndex)
						{
							nameCardsList.Add(data);
						}
					}
				}

				if (nameCardsList.Count > 0)
				{
					int nameCardIndex = int.Parse(nameCardsList[0].NameCardId);
					rowIndexList.Add(nameCardIndex);
				}
				else
				{
					// 空です
					rowIndexList.Add(0xFFFF);
				}

				// 分類小内のグループ
				List<List<NameCardData>> groupOfGroup = new List<List<NameCardData>>();

				int lastGroupIndex = -1;
				// A new group starts wherever CoyoteGroupIndex changes between neighbours, which
				// the sort makes adjacent. Group numbers 3, 3, 7 give two groups, renumbered 1 and
				// 2 below.
				foreach (NameCardData data in nameCardsList)
				{
					if (lastGroupIndex == -1 || lastGroupIndex != data.CoyoteGroupIndex)
					{
						groupOfGroup.Add(new List<NameCardData>());
						lastGroupIndex = data.CoyoteGroupIndex;
					}

					groupOfGroup[groupOfGroup.Count - 1].Add(data);
				}

				rowGroupCountList.Add(groupOfGroup.Count);

				

				// インデックスを付ける
				for (int i = 0; i < groupOfGroup.Count; i++)
				{
					List<NameCardData> groups = groupOfGroup[i];
					for (int j = 0; j < groups.Count; j++)
					{
						NameCardData data = groups[j];
						int groupNextIndex = 65535;
						int groupPrevIndex = 65535;
						int groupCount = 0;
						int rowIndexSave = 65535;
						int statusFlags = 0;
						// Only the head card (j == 0) carries group links, the card count and the
						// row byte; the other cards get 65535, 0 and 65535. Group heads form a
						// ring: the last head's next is the first head (flag 0x200), and the first
						// head's prev is the last (0x100).
						if (j == 0)
						{
							if (i == groupOfGroup.Count - 1)
							{
								groupNextIndex = int.Parse(groupOfGroup[0][0].NameCardId);
								statusFlags |= 0x200;
							}
							else
							{
								groupNextIndex = int.Parse(groupOfGroup[i + 1][0].NameCardId);
							}

							if (i == 0)
							{
								groupPrevIndex = int.Parse(groupOfGroup[groupOfGroup.Count - 1][0].NameCardId);
								statusFlags |= 0x100;
							}
							else
							{
								groupPrevIndex = int.Parse(groupOfGroup[i - 1][0].NameCardId);
							}

							groupCount = groups.Count;
							rowIndexSave = rowIndex;
						}


						int nameCardNextIndex = 65535;
						int nameCardPrevIndex = 65535;

						// Cards in a group form a ring: the last card's next is the head (0x80),
						// and the head's prev is the last (0x40). GetNameCardList relies on this
						// to return to the head.
						if (j == groups.Count - 1)
						{
							nameCardNextIndex = int.Parse(groups[0].NameCardId);
							statusFlags |= 0x80;
						}
						else
						{
							nameCardNextIndex = int.Parse(groups[j + 1].NameCardId);
						}

						if (j == 0)
						{
							nameCardPrevIndex = int.Parse(groups[groups.Count - 1].NameCardId);
							statusFlags |= 0x40;
						}
						else
						{
							nameCardPrevIndex = int.Parse(groups[j - 1].NameCardId);
						}

						data.GroupNextIndex = groupNextIndex;
						data.GroupPrevIndex = groupPrevIndex;
						data.GroupNameCardCount = groupCount;
						data.CoyoteRowIndexSave = rowIndexSave;

						data.NameCardNextIndex = nameCardNextIndex;
						data.NameCardPrevIndex = nameCardPrevIndex;

						if (IsCoyoteVer2OrLater)
						{
							data.CoyoteSubIndex = rowIndex;
						}
						else
						{
							data.CoyoteRowIndex = rowIndex;
						}
						data.CoyoteGroupIndex = i + 1;
						data.CoyoteNameCardIndex = j + 1;

						// ORed in, so the bits set by the registration and favourite steps are
						// kept.
						data.StatusFlag |= statusFlags;
					}
				}
			}

			return new List<int>[] { rowIndexList, rowGroupCountList };
		}

		/// <summary>
		/// ヘッダーを作る。
		/// </summary>
		/// <param name="list"></param>
		/// <param name="firstRegistOrderIndex"></param>
		/// <param name="firstStarIndex"></param>
		/// <param name="starCount"></param>
		/// <param name="firstRowIndexList"></param>
		/// <param name="rowGroupCountList"></param>
		/// <returns></returns>
		private byte[] MakeHeaderBytes(List<NameCardData> list, int firstRegistOrderIndex, int firstStarIndex, int starCount, List<int> firstRowIndexList, List<int> rowGroupCountList)
		{
			// 既存のヘッダーを元に作る。
			byte[] headerBytes = new byte[HeaderLength];

			// Open supplies the current header; outside a transaction it rereads the file, so
			// untouched header bytes come from disk. fileData must hold at least 256 bytes or
			// Array.Copy throws.
			Open();

			Array.Copy(fileData, headerBytes, HeaderLength);

			// 総名刺枚数
			SetInt32(list.Count, headerBytes, 0x4C, 2);

			// 新着順の先頭
			SetInt32(firstRegistOrderIndex, headerBytes, 0x4E, 2);

			// 段ごとのグループ数と先頭
			for (int i = 0; i <= MaxIndex; i++)
			{
				// Both lists have MaxIndex + 1 entries from UpdateRowAndGroup, one per slot.
				int offset = 0x50 + (i * 4);
				int count = rowGroupCountList[i];
				int index = firstRowIndexList[i];

				SetInt32(count, headerBytes, offset, 2);
				SetInt32(index, headerBytes, offset + 2, 2);
			}

			// お気に入りの総枚数と先頭
			SetInt32(starCount, headerBytes, FavoriteStartOffset - 2, 2);
			SetInt32(firstStarIndex, headerBytes, FavoriteStartOffset, 2);

			// The total group count over all rows goes to FavoriteStartOffset + 4 (234).
			int sum = 0;
			foreach (int count in rowGroupCountList)
			{
				sum += count;
			}
			SetInt32(sum, headerBytes, FavoriteStartOffset + 4, 2);

			// One past the highest id: ids 0, 2, 5 give 6, written at 236. An empty list gives 0.
			int sum2 = 0;
			foreach (NameCardData data in list)
			{
				int id = int.Parse(data.NameCardId);
				if (sum2 <= id)
				{
					sum2 = id + 1;
				}
			}

			SetInt32(sum2, headerBytes, FavoriteStartOffset + 6, 2);

			return headerBytes;
		}

		/// <summary>
		/// データバイト配列を作る
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		private byte[] MakeDataBytes(List<NameCardData> list)
		{
			// Sorting by id lets records be emitted in slot order, with gaps filled as they
			// appear.
			list.Sort((x, y) =>
			{
				int x1 = int.Parse(x.NameCardId);
				int y1 = int.Parse(y.NameCardId);

				int comp = x1.CompareTo(y1);
				if (comp != 0)
				{
					return comp;
				}

				return 0;
			});

			int maxid = -1;
			foreach (NameCardData data in list)
			{
				int id = int.Parse(data.NameCardId);
				if (maxid < id)
				{
					maxid = id;
				}
			}

			// One 64-byte record per id 0..maxid. An empty list gives maxid -1 and no data bytes,
			// leaving only the header.
			byte[] dataBytes = new byte[0x40 * (maxid + 1)];

			// num walks slot numbers, while i advances only when a card fills the slot. Ids 0 and
			// 2 give a card, a blank, then a card. The loop stops at 10000 slots or the end of the
			// list.
			for (int i = 0, num = 0; num < 10000 && i < list.Count; num++)
			{
				NameCardData data = list[i];

				byte[] buffer = new byte[0x40];

				int id = int.Parse(data.NameCardId);
				if (id != num)
				{
					// 欠番の行は未使用として書き込む
					SetInt32(0x8000, buffer, 0, 2);
					// A blank slot gets the unused bit, 0xFFFF in every link, count 0 and 0xFF in
					// the row byte.
					SetInt32(0xFFFF, buffer, 0x2A, 2);
					SetInt32(0xFFFF, buffer, 0x2C, 2);
					SetInt32(0xFFFF, buffer, 0x2E, 2);
					SetInt32(0xFFFF, buffer, 0x30, 2);
					SetInt32(0xFFFF, buffer, 0x32, 2);
					SetInt32(0xFFFF, buffer, 0x34, 2);
					SetInt32(0xFFFF, buffer, 0x36, 2);
					SetInt32(0xFFFF, buffer, 0x38, 2);
					SetInt32(0, buffer, 0x3A, 2);
					SetInt32(0xFF, buffer, 0x3C, 1);
				}
				else
				{
					i++;

					// ステータス
					// 0x8000 名刺ファイル使用有無（使用中：0，空白：1）
					// 0x0002 お気に入り
					// 0x0001 裏面有
					// 0x0400 表面180度回転
					// 0x0800 裏面180度回転

					if (data.Star)
					{
						data.StatusFlag |= 0x02;
					}

					if (data.HasBackImage)
					{
						data.StatusFlag |= 0x01;
					}

					// Angles are split: 180 or 270 sets 0x400 or 0x800 here, and 90 or 270 sets
					// bits in the last byte below. 270 sets both, which the reader turns back into
					// 180 + 90.
					if (data.FrontImageAngle == 180 || data.FrontImageAngle == 270)
					{
						data.StatusFlag |= 0x400;
					}

					if (data.BackImageAngle == 180 || data.BackImageAngle == 270)
					{
						data.StatusFlag |= 0x800;
					}

					SetInt32(data.StatusFlag, buffer, 0, 2);

					// 各IDは2バイト
					int nameCardID = int.Parse(data.NameCardId);
					// The names go in 12-byte fields: P00042F.JPG is 11 bytes plus one zero.
					string frontFileName = string.Format("P{0:D5}F.JPG", nameCardID);
					string backFileName = string.Format("P{0:D5}B.JPG", nameCardID);
					// ファイル名書き込み
					SetString(frontFileName, buffer, 0x02, 12);
					SetString(backFileName, buffer, 0x0E, 12);

					// A time read from the file is written back unchanged. Otherwise one is built
					// from space-padded fields, so month 3 becomes " 3", which the reader turns
					// back into "03".
					if (string.IsNullOrEmpty(data.CoyoteCreateTime))
					{
						// 登録日時
						DateTime createTime = DateUtil.ToDate(data.CreateTime);
						string strDate = string.Format("{0, 4}", createTime.Year);
						strDate += string.Format("{0, 2}", createTime.Month);
						strDate += string.Format("{0, 2}", createTime.Day);
						string strTime = string.Format("{0, 2}", createTime.Hour);
						strTime += string.Format("{0, 2}", createTime.Minute);
						strTime += string.Format("{0, 2}", createTime.Second);
						data.CoyoteCreateTime = strDate + strTime;
					}
					SetString(data.CoyoteCreateTime , buffer, 0x1A, 14);



					// These offsets match the reader: id 0x28 = 40, group next 0x2A = 42, card
					// next 0x2E = 46, registration 0x32/0x34 = 50/52, favourite 0x36/0x38 = 54/56,
					// count 0x3A = 58. Group prev at 0x2C and the row byte at 0x3C are written but
					// not read back.
					SetInt32(id, buffer, 0x28, 2);
					SetInt32(data.GroupNextIndex, buffer, 0x2A, 2);
					SetInt32(data.GroupPrevIndex, buffer, 0x2C, 2);
					SetInt32(data.NameCardNextIndex, buffer, 0x2E, 2);
					SetInt32(data.NameCardPrevIndex, buffer, 0x30, 2);
					SetInt32(data.RegistOrderNextIndex, buffer, 0x32, 2);
					SetInt32(data.RegistOrderPrevIndex, buffer, 0x34, 2);
					SetInt32(data.StarNextIndex, buffer, 0x36, 2);
					SetInt32(data.StarPrevIndex, buffer, 0x38, 2);
					SetInt32(data.GroupNameCardCount, buffer, 0x3A, 2);
					SetInt32(data.CoyoteRowIndexSave, buffer, 0x3C, 1);

					int s = 0;
					if (data.FrontImageAngle == 90 || data.FrontImageAngle == 270)
					{
						s |= 1;
					}

					// The back rotation bit is set only when a back image exists.
					if (data.HasBackImage)
					{
						if (data.BackImageAngle == 90 || data.BackImageAngle == 270)
						{
							s |= 2;
						}
					}

					if (data.IsCoyoteGroupClassified)
					{
						s |= 4;
					}

					SetInt32(s, buffer, 0x3F, 1);
				}

				Array.Copy(buffer, 0, dataBytes, buffer.Length * num, buffer.Length);
			}

			return dataBytes;
		}

		/// <summary>
		/// ファイルに書き出す
		/// </summary>
		/// <param name="headerBytes">ヘッダー領域のバイト配列</param>
		/// <param name="dataBytes">名刺データ領域のバイト配列</param>
		private void WriteToFile(byte[] headerBytes, byte[] dataBytes)
		{
			int bufferLength = headerBytes.Length + dataBytes.Length;
			byte[] buffer = new byte[bufferLength];

			Array.Copy(headerBytes, 0, buffer, 0, headerBytes.Length);
			Array.Copy(dataBytes, 0, buffer, headerBytes.Length, dataBytes.Length);


			// Inside a transaction the buffer is replaced and Commit writes it later. Outside, the
			// file is written at once and the buffer dropped so the next Open rereads it.
			if (transaction > 0)
			{
				fileData = buffer;
			}
			else
			{
				File.WriteAllBytes(masterFilePath, buffer);
				Close();
			}
		}

		/// <summary>
		/// マッピングデータ配列に値を設定する
		/// 残りの領域は'\0'で埋める
		/// </summary>
		/// <param name="str"></param>
		/// <param name="dest"></param>
		/// <param name="destStartIndex"></param>
		/// <param name="length"></param>
		private void SetString(string str, byte[] dest, int destStartIndex, int length)
		{
			// Encodes as UTF-8 and copies at most length bytes, so a multi-byte character can be
			// cut. The rest of the field is filled with zeros.
			Encoding encodingCS = Encoding.UTF8;
			byte[] buffer = encodingCS.GetBytes(str);

			int i;
			for (i = 0; (i < buffer.Length) && (i < length); i++)
			{
				dest[destStartIndex + i] = buffer[i];
			}

			for (; i < length; i++)
			{
				dest[destStartIndex + i] = 0;
			}
		}

		/// <summary>
		/// マッピングデータ配列に値を設定する。
		/// マッピングデータ配列はリトルエンディアン。
		/// </summary>
		/// <param name="value">設定値</param>
		/// <param name="dest">マッピングデータ配列</param>
		/// <param name="destStartIndex">設定開始オフセット</param>
		/// <param name="length">設定サイズ</param>
		private void SetInt32(int value, byte[] dest, int destStartIndex, int length)
		{
			// Little-endian, low byte first, dividing by 256 after each byte: 0x1234 in 2 bytes
			// gives 34 12. Higher bytes beyond length are dropped, so 0x12345 in 2 bytes gives 45
			// 23.
			for (int i = 0; i < length; i++)
			{
				dest[destStartIndex + i] = (byte)(value & 0xFF);
				value /= 256;
			}
		}
		#endregion
	}
}
