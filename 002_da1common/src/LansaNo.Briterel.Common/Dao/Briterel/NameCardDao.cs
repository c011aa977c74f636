/*
 * Reads and writes business-card records spread over three SQLite tables: one summary row per
 * card, one row per attribute value keyed by kind and number, and one row per image kind. Card
 * inserts and updates, and image inserts, pass their data through a DBCipher seeded at
 * construction; card and image reads decrypt before returning. On reads, MakeSubQuery turns
 * attribute rows back into one column per value, and AddReadColumn maps those columns to
 * properties, so the two must cover the same attributes and numbers. Writes put the summary in
 * first, then the attributes. Updates replace all of a card's attribute rows by deleting them and
 * inserting them again.
 */
using System.Collections.Generic;
using System.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Util;

namespace LansaNo.Briterel.Common.Dao.Briterel {

  /// <summary>
  /// 名刺テーブルのデータアクセスオブジェクト。
  /// </summary>
  public class NameCardDao : BaseBriterelDao {

    /// <summary>
    /// 暗号化オブジェクト。
    /// </summary>
	  private DBCipher cipher;

    /// <summary>
    /// データベースのパスを指定してインスタンスを生成します。
    /// データ暗号/復号化用シードは、同じファイルのデータベース設定にあるシリアル番号です。
    /// </summary>
    /// <param name="path">DBファイルのパス。</param>
    public NameCardDao(string path) : base(path) {
      // The seed is the serial number read from the settings table of the same database file. A
      // second DAO is opened on the path only to read it and is disposed when the block ends. The
      // seed therefore stays fixed for the lifetime of this instance.
      using (DatabaseSettingsDao databaseSettingsDao = new DatabaseSettingsDao(path)) {
        databaseSettingsDao.Open();
        this.cipher = new DBCipher(databaseSettingsDao.SelectSerialNumber());
      }
    }

    /// <summary>
    /// コネクションとデータ暗号/復号化用シードを指定してインスタンスを生成します。
    /// </summary>
    /// <param name="connection">SQLコネクション。</param>
    /// <param name="seed">データ暗号/復号化用シード。</param>
    public NameCardDao(System.Data.IDbConnection connection, string seed) : base(connection) {
      // No settings table is read here; the caller supplies the seed that the first constructor
      // would otherwise take from the database's serial number.
      this.cipher = new DBCipher(seed);
    }

    /// <summary>
    /// 名刺情報 to 名刺属性のサブクエリを構築します。
    /// </summary>
    /// <returns>名刺属性 to 名刺情報用のサブクエリ。</returns>
    private string MakeSubQuery() {
      // Each appended fragment begins with a comma. The result can therefore be spliced into a
      // select list straight after name_card_summary.*, giving one scalar column per attribute
      // value.
      System.Text.StringBuilder sql = new System.Text.StringBuilder();
      // Placeholders are {0} the attribute kind as an integer, {1} the attribute number, {2} the
      // enum name and {3} an optional SQL suffix appended to the card id. The alias is the name
      // plus the number; for example, Tel with number 2 becomes "Tel2". The subquery yields null
      // when no matching row exists.
      string query = @"
,(select attribute_value from name_card_attribute
 where name_card_attribute.name_card_id = name_card_summary.name_card_id{3}
 and attribute_kind = {0}
 and attribute_number = {1}
) as {2}{1} ";
      // Enumerates every NameCardAttribute value, so a new enum member gets a column here
      // automatically. AddReadColumn iterates the same way and must apply the same skips and
      // expansions to keep the column names in step.
      foreach (NameCardAttribute attribute in System.Enum.GetValues(typeof(NameCardAttribute))) {
        if (attribute == NameCardAttribute.CompanyNameInitial || attribute == NameCardAttribute.NameInitial) {  // インデックステーブルのカラムはスキップ
          continue;
        }
        // An empty suffix makes the subquery match the plain card id.
        string subfix = "";
        if (attribute == NameCardAttribute.ContactTime) {
          // ContactTime rows are stored under the card id with "_02" appended (see
          // InsertNameCardAttributes). SQLite's || concatenation therefore makes the subquery look
          // for, say, "abc_02" when the card id is "abc".
          subfix = " || '_02'";
        }
        // The three Coyote sub, name card and star index values are stored under the "_03" id
        // instead, and the suffix is built the same way.
        if (attribute == NameCardAttribute.CoyoteSubIndex || attribute == NameCardAttribute.CoyoteNameCardIndex || attribute == NameCardAttribute.CoyoteStarIndex) {
          subfix = " || '_03'";
        }
        // Number 1 is generated for every attribute that is not skipped. For Memo this yields
        // "attribute_number = 1 ) as Memo1".
        sql.AppendFormat(query, (int)attribute, 1, attribute.ToString(), subfix);
        if (attribute == NameCardAttribute.Address || attribute == NameCardAttribute.Mail || attribute == NameCardAttribute.Url || attribute == NameCardAttribute.ZipCode) {  // 2番目のカラムも作る属性だったら
          sql.AppendFormat(query, (int)attribute, 2, attribute.ToString(), subfix);
        }
        if (attribute == NameCardAttribute.Tel || attribute == NameCardAttribute.Fax) {  // 2～3番目のカラムも作る属性だったら
          sql.AppendFormat(query, (int)attribute, 2, attribute.ToString(), subfix);
          sql.AppendFormat(query, (int)attribute, 3, attribute.ToString(), subfix);
        }
      }

      return sql.ToString();
    }

    /// <summary>
    /// 名刺情報 to 名刺属性のサブクエリを読み込みます。
    /// </summary>
    /// <param name="executor">SQLエグゼキュータ。</param>
    private void AddReadColumn(SqlExecutor executor) {
      // These four summary columns come from name_card_summary.*. The query also returns user_id,
      // user_name and serial_number, but no mapping is registered for them here.
      executor.AddReadColumn("name_card_id", "NameCardId");
      executor.AddReadColumn("device_id", "DeviceId");
      executor.AddReadColumn("create_time", "CreateTime");
      executor.AddReadColumn("update_time", "UpdateTime");
      // Uses the same iteration and skips as MakeSubQuery so that the column aliases line up.
      foreach (NameCardAttribute attribute in System.Enum.GetValues(typeof(NameCardAttribute))) {
        if (attribute == NameCardAttribute.CompanyNameInitial || attribute == NameCardAttribute.NameInitial) {  // インデックステーブルのカラムはスキップ
          continue;
        }
        // For these multi-value attributes, both the column and the property carry the number; for
        // example, column "Mail2" fills property Mail2. The continue prevents the single-value
        // mapping below from also being added.
        if (attribute == NameCardAttribute.Address || attribute == NameCardAttribute.Mail || attribute == NameCardAttribute.Url || attribute == NameCardAttribute.ZipCode) {
          executor.AddReadColumn(attribute.ToString() + 1, attribute.ToString() + 1);
          executor.AddReadColumn(attribute.ToString() + 2, attribute.ToString() + 2);
          continue;
        }
        // Tel and Fax likewise map numbers 1 to 3 to numbered properties, such as "Fax3" to Fax3.
        if (attribute == NameCardAttribute.Tel || attribute == NameCardAttribute.Fax) {
          executor.AddReadColumn(attribute.ToString() + 1, attribute.ToString() + 1);
          executor.AddReadColumn(attribute.ToString() + 2, attribute.ToString() + 2);
          executor.AddReadColumn(attribute.ToString() + 3, attribute.ToString() + 3);
        } else {
          // Single-value attributes still get a "1" alias from MakeSubQuery, but their property
          // has no number, so column "Memo1" fills property Memo.
          executor.AddReadColumn(attribute.ToString() + 1, attribute.ToString());
        }
      }
    }

    /// <summary>
    /// テーブルを作成します。
    /// </summary>
    public override void CreateTable() {
      // IF NOT EXISTS leaves existing tables and their rows untouched, so calling this again on a
      // database that already has the tables changes nothing.
      string sql = @"
CREATE TABLE IF NOT EXISTS name_card_summary
(
    name_card_id    TEXT,
    user_id         TEXT,
    user_name       TEXT,
    device_id       INTEGER,
    serial_number   TEXT,
    update_time     TEXT,
    create_time     TEXT,
    PRIMARY KEY(name_card_id)
);
";
      SqlExecutor executor = new SqlExecutor(sql, connection);
      executor.ExecuteNonQuery();

      // The key (name_card_id, attribute_kind, attribute_number) allows one value per kind and
      // number for each id. Inserting the same triple again violates the key, which is why the
      // update methods delete a card's attribute rows before inserting them again.
      sql = @"
CREATE TABLE IF NOT EXISTS name_card_attribute
(
    name_card_id        TEXT,
    attribute_kind      INTEGER,
    attribute_number    INTEGER,
    attribute_value     TEXT,
    PRIMARY KEY(name_card_id, attribute_kind, attribute_number)
);
";
      executor = new SqlExecutor(sql, connection);
      executor.ExecuteNonQuery();

      // Images are keyed by card id and kind, one blob per kind. SelectOne reports kinds 2 or 4 as
      // has_back_image and kind 5 as has_free_hand_memo.
      sql = @"
CREATE TABLE IF NOT EXISTS name_card_image
(
    name_card_id    TEXT,
    image_kind      INTEGER,
    image_binary    BLOB,
    PRIMARY KEY(name_card_id, image_kind)
);
";
      executor = new SqlExecutor(sql, connection);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// インデックスを作成します。
    /// </summary>
    public override void CreateIndex() {
    }

    /// <summary>
    /// 全件削除。
    /// </summary>
    public void Truncate() {
      // None of these statements has a WHERE clause, so every row of all three tables goes,
      // including the "_02" and "_03" attribute rows.
      string sql = "DELETE FROM name_card_summary;";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.ExecuteNonQuery();

      sql = "DELETE FROM name_card_attribute;";
      executor = new SqlExecutor(sql, Connection);
      executor.ExecuteNonQuery();

      sql = "DELETE FROM name_card_image;";
      executor = new SqlExecutor(sql, Connection);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 件数を取得します。
    /// </summary>
    /// <returns>件数。</returns>
    public int Count() {
      // Counts summary rows only, one per card; the attribute and image tables do not affect the
      // number.
      string sql = @"
SELECT
    count(*)
FROM
    name_card_summary
;
";
      SqlExecutor executor = new SqlExecutor(sql, connection);
      return executor.ExecuteScaler<int>();
    }

    /// <summary>
    /// 名刺情報を検索します。
    /// </summary>
    /// <param name="nameCardId">名刺ID。</param>
    public NameCardData SelectOne(string nameCardId) {
      // {0} receives MakeSubQuery's columns. The two CASE expressions return 1 or 0 through
      // EXISTS, so the flags are worked out in SQL without loading any image blob.
      string sql = @"
SELECT
    name_card_summary.*
    {0},
    case
        when exists(
            select name_card_image.name_card_id from name_card_image
            where name_card_image.name_card_id = name_card_summary.name_card_id
              and (name_card_image.image_kind = 2 or name_card_image.image_kind = 4)) then 1
        else 0
    end as has_back_image,
    case
        when exists(
            select name_card_image.name_card_id from name_card_image
            where name_card_image.name_card_id = name_card_summary.name_card_id
              and name_card_image.image_kind = 5) then 1
        else 0
    end as has_free_hand_memo
FROM
    name_card_summary
where
    name_card_summary.name_card_id = @name_card_id
;
";
      // string.Format fills only {0}; the id is bound as a parameter rather than formatted into
      // the text.
      sql = string.Format(sql, MakeSubQuery());
      SqlExecutor executor = new SqlExecutor(sql, connection);
      // Reuses the shared attribute mappings and adds the two flag columns, which AddReadColumn
      // does not register.
      AddReadColumn(executor);
      executor.AddReadColumn("has_back_image", "HasBackImage");
      executor.AddReadColumn("has_free_hand_memo", "HasFreeHandMemo");
      executor.AddParameter("@name_card_id", nameCardId);
      // The result is null when no summary row has the given id; decryption is skipped only in
      // that case, so callers must handle null.
      NameCardData result = executor.ExecuteReadOne<NameCardData>();
      if (result != null) {
        result = this.cipher.DecryptNameCardData(result);
      }

      return result;
    }

    /// <summary>
    /// 名刺情報を検索します。
    /// </summary>
    /// <param name="offset">オフセット。</param>
    /// <param name="limit">リミット。</param>
    public List<NameCardData> SelectAll(int offset, int limit) {
      // Same select as SelectOne, but with no WHERE clause, ordered by SQLite's ROWID and paged.
      // For example, offset 20 and limit 10 give the 21st to 30th rows in rowid order. The
      // integers are concatenated before Format runs, and "LIMIT 10 OFFSET 20;" contains no braces
      // to disturb it.
      string sql = @"
SELECT
    name_card_summary.*
    {0},
    case
        when exists(
            select name_card_image.name_card_id from name_card_image
            where name_card_image.name_card_id = name_card_summary.name_card_id
              and (name_card_image.image_kind = 2 or name_card_image.image_kind = 4)) then 1
        else 0
    end as has_back_image,
    case
        when exists(
            select name_card_image.name_card_id from name_card_image
            where name_card_image.name_card_id = name_card_summary.name_card_id
              and name_card_image.image_kind = 5) then 1
        else 0
    end as has_free_hand_memo
FROM
    name_card_summary
ORDER BY name_card_summary.ROWID
LIMIT " + limit + " OFFSET " + offset + ";";
      sql = string.Format(sql, MakeSubQuery());
      SqlExecutor executor = new SqlExecutor(sql, connection);
      AddReadColumn(executor);
      executor.AddReadColumn("has_back_image", "HasBackImage");
      executor.AddReadColumn("has_free_hand_memo", "HasFreeHandMemo");
      // An empty page gives an empty list, and the loop below then does nothing.
      List<NameCardData> result = executor.ExecuteReadAll<NameCardData>();
      for (int i = 0; i < result.Count; i++) {
        // Each element is replaced in place by its decrypted form, so the rowid order is kept.
        result[i] = this.cipher.DecryptNameCardData(result[i]);
      }

      return result;
    }

    /// <summary>
    /// 名刺画像を検索します。
    /// </summary>
    /// <param name="nameCardId">名刺ID。</param>
    /// <param name="imageKind">画像種別。</param>
    public NameCardImageData SelectNameCardImage(string nameCardId, ImageKind imageKind) {
      // At most one row matches, because (name_card_id, image_kind) is the table's primary key.
      string sql = @"
SELECT
    *
FROM
    name_card_image
WHERE
    name_card_id = @name_card_id
AND
    image_kind = @image_kind
;
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", nameCardId);
      executor.AddParameter("@image_kind", imageKind);
      executor.AddReadColumn("name_card_id", "NameCardId");
      executor.AddReadColumn("image_kind", "ImageKind");
      executor.AddReadColumn("image_binary", "ImageBinary");
      // Null when the card has no image of that kind.
      NameCardImageData result = executor.ExecuteReadOne<NameCardImageData>();
      // Null or zero-length blobs are returned as read, without calling DecryptImage; only
      // non-empty data is decrypted.
      if (result != null && result.ImageBinary != null && result.ImageBinary.Length > 0) {
        result.ImageBinary = this.cipher.DecryptImage(result.ImageBinary);
      }

      return result;
    }

    /// <summary>
    /// 名刺画像を登録します。
    /// </summary>
    /// <param name="data">登録データ。</param>
    public void InsertNameCardImage(NameCardImageData data) {
      string sql = @"
INSERT INTO name_card_image
(
    name_card_id,
    image_kind,
    image_binary
)
values
(
    @name_card_id,
    @image_kind,
    @image_binary
);
";
      // A null or empty ImageBinary is written as NULL instead of being encrypted, which matches
      // SelectNameCardImage skipping decryption for such values.
      byte[] encrypted = null;
      if (data.ImageBinary != null && data.ImageBinary.Length > 0) {
        encrypted = this.cipher.EncryptImage(data.ImageBinary);
      }

      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", data.NameCardId);
      // This is a plain INSERT, so a second image of the same kind for the same card breaks the
      // primary key. To replace an image, DeleteNameCardImage has to run first.
      executor.AddParameter("@image_kind", data.ImageKind);
      executor.AddParameter("@image_binary", encrypted);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺情報を登録します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    public void InsertNameCardData(NameCardData data) {
      // 登録するデータを暗号化
      data = this.cipher.EncryptNameCardData(data);

      // The summary goes in before the attributes, and both receive the encrypted data. Time
      // formatting happens inside InsertNameCardSummary on a separate summary object.
      InsertNameCardSummary(data);
      InsertNameCardAttributes(data);
    }

    /// <summary>
    /// OCELOT管理データ用の名刺情報を登録します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    public void InsertNameCardDataForOcelot(NameCardData data) {
      // 登録するデータを暗号化
      data = this.cipher.EncryptNameCardData(data);

      // Differs from InsertNameCardData only in its helpers: the device id is taken from data
      // instead of being fixed, and a shorter set of attributes is written.
      InsertNameCardSummaryForOcelot(data);
      InsertNameCardAttributesForOcelot(data);
    }

    /// <summary>
    /// 名刺情報を登録します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertNameCardSummary(NameCardData data) {
      // A new summary object is filled from the card, so data itself is not changed by this
      // method.
      NameCardSummaryData nameCardSummaryData = new NameCardSummaryData();
      nameCardSummaryData.NameCardId = data.NameCardId;
      nameCardSummaryData.UserId = data.UserId;
      nameCardSummaryData.UserName = data.UserName;
      // On this path DeviceId is always 3, whatever data.DeviceId holds; the Ocelot variant keeps
      // the caller's value.
      nameCardSummaryData.DeviceId = 3;
      nameCardSummaryData.SerialNumber = data.SerialNumber;

      // 時刻は桁数・区切りを揃えて登録する。
      nameCardSummaryData.UpdateTime = DateUtil.ChangeFormat(data.UpdateTime, "yyyy/MM/dd HH:mm:ss");
      nameCardSummaryData.CreateTime = DateUtil.ChangeFormat(data.CreateTime, "yyyy/MM/dd HH:mm:ss");

      InsertSummary(nameCardSummaryData);
    }

    /// <summary>
    /// 名刺情報を登録します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertNameCardSummaryForOcelot(NameCardData data) {
      NameCardSummaryData nameCardSummaryData = new NameCardSummaryData();
      nameCardSummaryData.NameCardId = data.NameCardId;
      nameCardSummaryData.UserId = data.UserId;
      nameCardSummaryData.UserName = data.UserName;
      // The caller's DeviceId is stored as given; apart from that, this matches
      // InsertNameCardSummary.
      nameCardSummaryData.DeviceId = data.DeviceId;
      nameCardSummaryData.SerialNumber = data.SerialNumber;

      // 時刻は桁数・区切りを揃えて登録する。
      nameCardSummaryData.UpdateTime = DateUtil.ChangeFormat(data.UpdateTime, "yyyy/MM/dd HH:mm:ss");
      nameCardSummaryData.CreateTime = DateUtil.ChangeFormat(data.CreateTime, "yyyy/MM/dd HH:mm:ss");

      InsertSummary(nameCardSummaryData);
    }

    /// <summary>
    /// 名刺情報を登録(属性)します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertNameCardAttributes(NameCardData data) {
      // One attribute object is reused throughout: kind, value and, further down, number and id
      // are overwritten between inserts. Each InsertAttribute call binds and executes at once with
      // the current field values, so later changes do not affect rows already written.
      NameCardAttributeData nameCardAttributeData = new NameCardAttributeData();
      nameCardAttributeData.NameCardId = data.NameCardId;
      // Number 1 holds every single-value attribute and the first value of the multi-value ones.
      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CompanyName;
      // A null value still produces a row; on read, the subquery gives null whether the value is
      // null or the row is missing.
      nameCardAttributeData.AttributeValue = data.CompanyName;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CompanyNameKana;
      nameCardAttributeData.AttributeValue = data.CompanyNameKana;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Name;
      nameCardAttributeData.AttributeValue = data.Name;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.NameKana;
      nameCardAttributeData.AttributeValue = data.NameKana;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Department;
      nameCardAttributeData.AttributeValue = data.Department;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Title;
      nameCardAttributeData.AttributeValue = data.Title;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ZipCode;
      nameCardAttributeData.AttributeValue = data.ZipCode1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Address;
      nameCardAttributeData.AttributeValue = data.Address1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Url;
      nameCardAttributeData.AttributeValue = data.Url1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Mail;
      nameCardAttributeData.AttributeValue = data.Mail1;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Memo;
      nameCardAttributeData.AttributeValue = data.Memo;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Star;
      // Booleans are stored as the text "1" or "0", and numbers through ToString; for example,
      // FrontImageAngle 90 becomes "90".
      nameCardAttributeData.AttributeValue = data.Star ? "1" : "0";
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Enabled;
      nameCardAttributeData.AttributeValue = data.Enabled ? "1" : "0";
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.FrontImageAngle;
      nameCardAttributeData.AttributeValue = data.FrontImageAngle.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.BackImageAngle;
      nameCardAttributeData.AttributeValue = data.BackImageAngle.ToString();
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.MyCard;
      nameCardAttributeData.AttributeValue = data.MyCard ? "1" : "0";
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.DisplayOrder;
      nameCardAttributeData.AttributeValue = data.DisplayOrder.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.SendTarget;
      nameCardAttributeData.AttributeValue = data.SendTarget ? "1" : "0";
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteRowIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteRowIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteGroupIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteGroupIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteCreateDateIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteCreateDateIndex.ToString();
      InsertAttribute(nameCardAttributeData);

      // Second values exist only for ZipCode, Address, Tel, Fax, Url and Mail, matching the
      // attributes that MakeSubQuery reads with number 2.
      nameCardAttributeData.AttributeNumber = 2;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ZipCode;
      nameCardAttributeData.AttributeValue = data.ZipCode2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Address;
      nameCardAttributeData.AttributeValue = data.Address2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Url;
      nameCardAttributeData.AttributeValue = data.Url2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Mail;
      nameCardAttributeData.AttributeValue = data.Mail2;
      InsertAttribute(nameCardAttributeData);

      // Only Tel and Fax have a third value, matching the number-3 columns in MakeSubQuery.
      nameCardAttributeData.AttributeNumber = 3;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel3;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax3;
      InsertAttribute(nameCardAttributeData);

      // The number is reset to 1 and the id becomes the card id plus "_02". Card "abc" therefore
      // stores ContactTime under "abc_02", where MakeSubQuery's suffix looks it up and
      // DeleteAttributeByNameCardId removes it. These rows must stay after all rows written under
      // the plain id.
      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.NameCardId = data.NameCardId + "_02";
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ContactTime;
      nameCardAttributeData.AttributeValue = data.ContactTime;
      InsertAttribute(nameCardAttributeData);

      // The three Coyote index values go under the card id plus "_03". The id is built from
      // data.NameCardId again, not from the "_02" value set above.
      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.NameCardId = data.NameCardId + "_03";
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteSubIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteSubIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteNameCardIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteNameCardIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteStarIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteStarIndex.ToString();
      InsertAttribute(nameCardAttributeData);
    }

    /// <summary>
    /// OCELOT管理データ用の名刺情報を登録(属性)します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertNameCardAttributesForOcelot(NameCardData data) {
      // Same order and layout as InsertNameCardAttributes, except that Enabled, MyCard,
      // DisplayOrder and SendTarget are not written. For cards stored this way, the subquery
      // columns for those attributes come back null.
      NameCardAttributeData nameCardAttributeData = new NameCardAttributeData();
      nameCardAttributeData.NameCardId = data.NameCardId;
      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CompanyName;
      nameCardAttributeData.AttributeValue = data.CompanyName;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CompanyNameKana;
      nameCardAttributeData.AttributeValue = data.CompanyNameKana;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Name;
      nameCardAttributeData.AttributeValue = data.Name;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.NameKana;
      nameCardAttributeData.AttributeValue = data.NameKana;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Department;
      nameCardAttributeData.AttributeValue = data.Department;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Title;
      nameCardAttributeData.AttributeValue = data.Title;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ZipCode;
      nameCardAttributeData.AttributeValue = data.ZipCode1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Address;
      nameCardAttributeData.AttributeValue = data.Address1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Url;
      nameCardAttributeData.AttributeValue = data.Url1;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Mail;
      nameCardAttributeData.AttributeValue = data.Mail1;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Memo;
      nameCardAttributeData.AttributeValue = data.Memo;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Star;
      nameCardAttributeData.AttributeValue = data.Star ? "1" : "0";
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.FrontImageAngle;
      nameCardAttributeData.AttributeValue = data.FrontImageAngle.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.BackImageAngle;
      nameCardAttributeData.AttributeValue = data.BackImageAngle.ToString();
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteRowIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteRowIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteGroupIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteGroupIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteCreateDateIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteCreateDateIndex.ToString();
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeNumber = 2;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ZipCode;
      nameCardAttributeData.AttributeValue = data.ZipCode2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Address;
      nameCardAttributeData.AttributeValue = data.Address2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Url;
      nameCardAttributeData.AttributeValue = data.Url2;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Mail;
      nameCardAttributeData.AttributeValue = data.Mail2;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeNumber = 3;
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Tel;
      nameCardAttributeData.AttributeValue = data.Tel3;
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.Fax;
      nameCardAttributeData.AttributeValue = data.Fax3;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.NameCardId = data.NameCardId + "_02";
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.ContactTime;
      nameCardAttributeData.AttributeValue = data.ContactTime;
      InsertAttribute(nameCardAttributeData);

      nameCardAttributeData.AttributeNumber = 1;
      nameCardAttributeData.NameCardId = data.NameCardId + "_03";
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteSubIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteSubIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteNameCardIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteNameCardIndex.ToString();
      InsertAttribute(nameCardAttributeData);
      nameCardAttributeData.AttributeKind = (int)NameCardAttribute.CoyoteStarIndex;
      nameCardAttributeData.AttributeValue = data.CoyoteStarIndex.ToString();
      InsertAttribute(nameCardAttributeData);
    }

    /// <summary>
    /// 名刺情報を登録(属性)します。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertAttribute(NameCardAttributeData data) {
      // Runs immediately with the object's current field values, which is what lets the callers
      // reuse a single object.
      string sql = @"
INSERT INTO name_card_attribute
(
    name_card_id,
    attribute_kind,
    attribute_number,
    attribute_value
)
values
(
    @name_card_id,
    @attribute_kind,
    @attribute_number,
    @attribute_value
);
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", data.NameCardId);
      executor.AddParameter("@attribute_kind", data.AttributeKind);
      executor.AddParameter("@attribute_number", data.AttributeNumber);
      executor.AddParameter("@attribute_value", data.AttributeValue);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺情報を属性単位で更新する。
    /// </summary>
    /// <param name="data">更新する名刺情報。</param>
    public void UpdateAttribute(NameCardAttributeData data) {
      // Changes only the value of an existing row; if no row matches the id, kind and number,
      // nothing is written and no row is created. The value is stored exactly as passed, since no
      // cipher call happens here. For ContactTime or Coyote index values, NameCardId must already
      // carry the "_02" or "_03" suffix, because those rows live there.
      string sql = @"
UPDATE name_card_attribute SET
    attribute_value = @attribute_value
WHERE
    name_card_id = @name_card_id
    AND
    attribute_kind = @attribute_kind
    AND
    attribute_number = @attribute_number
;
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", data.NameCardId);
      executor.AddParameter("@attribute_kind", data.AttributeKind);
      executor.AddParameter("@attribute_number", data.AttributeNumber);
      executor.AddParameter("@attribute_value", data.AttributeValue);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺情報を登録(概要)ます。
    /// </summary>
    /// <param name="data">登録する名刺情報。</param>
    private void InsertSummary(NameCardSummaryData data) {
      // A second insert with the same card id conflicts with the summary table's primary key.
      string sql = @"
INSERT INTO name_card_summary
(
    name_card_id,
    user_id,
    user_name,
    device_id,
    serial_number,
    update_time,
    create_time
)
values
(
    @name_card_id,
    @user_id,
    @user_name,
    @device_id,
    @serial_number,
    @update_time,
    @create_time
);
";

      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", data.NameCardId);
      executor.AddParameter("@user_id", data.UserId);
      executor.AddParameter("@user_name", data.UserName);
      executor.AddParameter("@device_id", data.DeviceId);
      executor.AddParameter("@serial_number", data.SerialNumber);
      executor.AddParameter("@update_time", data.UpdateTime);
      executor.AddParameter("@create_time", data.CreateTime);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺情報を更新します。
    /// </summary>
    /// <param name="data">更新する名刺情報。</param>
    public void UpdateNameCardData(NameCardData data) {
      // 登録するデータを暗号化
      data = this.cipher.EncryptNameCardData(data);

      // Times are formatted on the encrypted data object itself before it is passed on.
      data.UpdateTime = DateUtil.ChangeFormat(data.UpdateTime, "yyyy/MM/dd HH:mm:ss");
      data.CreateTime = DateUtil.ChangeFormat(data.CreateTime, "yyyy/MM/dd HH:mm:ss");
      // data is passed where a NameCardSummaryData is expected, so the summary gets data.DeviceId
      // as it is. Unlike InsertNameCardData, the device id is not forced to 3 on update.
      UpdateSummary(data);
      // All of the card's attribute rows, including the "_02" and "_03" ones, are removed first,
      // because inserting over existing keys would conflict. If no summary row exists,
      // UpdateSummary changes nothing, but the attribute rows are still created.
      DeleteAttributeByNameCardId(data.NameCardId);
      // The inserted attribute values come from data, which is already encrypted at this point.
      InsertNameCardAttributes(data);
    }

    /// <summary>
    /// OCELOT管理データ用の名刺情報を更新します。
    /// </summary>
    /// <param name="data">更新する名刺情報。</param>
    public void UpdateNameCardDataForOcelot(NameCardData data) {
      // 登録するデータを暗号化
      data = this.cipher.EncryptNameCardData(data);

      data.UpdateTime = DateUtil.ChangeFormat(data.UpdateTime, "yyyy/MM/dd HH:mm:ss");
      data.CreateTime = DateUtil.ChangeFormat(data.CreateTime, "yyyy/MM/dd HH:mm:ss");
      UpdateSummary(data);
      DeleteAttributeByNameCardId(data.NameCardId);
      // Because the shorter Ocelot attribute set is inserted after the delete, any Enabled,
      // MyCard, DisplayOrder or SendTarget rows the card had before are gone after this update.
      InsertNameCardAttributesForOcelot(data);
    }

    /// <summary>
    /// 名刺情報を更新します。
    /// </summary>
    /// <param name="data">更新する名刺情報。</param>
    private void UpdateSummary(NameCardSummaryData data) {
      // Every column except the key is overwritten, create_time included. If no row matches the
      // id, the table is left unchanged.
      string sql = @"
UPDATE
    name_card_summary
SET
    user_id = @user_id,
    user_name = @user_name,
    device_id = @device_id,
    serial_number = @serial_number,
    update_time = @update_time,
    create_time = @create_time
WHERE
    name_card_id = @name_card_id
;
";

      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@user_id", data.UserId);
      executor.AddParameter("@user_name", data.UserName);
      executor.AddParameter("@device_id", data.DeviceId);
      executor.AddParameter("@serial_number", data.SerialNumber);
      executor.AddParameter("@update_time", data.UpdateTime);
      executor.AddParameter("@create_time", data.CreateTime);
      executor.AddParameter("@name_card_id", data.NameCardId);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺概要だけを削除します。
    /// </summary>
    /// <param name="nameCardId">名刺ID。</param>
    public void DeleteSummaryByNameCardId(string nameCardId) {
      // The card's attribute and image rows stay in place; DeleteAttributeByNameCardId and
      // DeleteNameCardImage remove those.
      string sql = @"
DELETE FROM
    name_card_summary
WHERE
    name_card_id = @name_card_id
;
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", nameCardId);
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺属性を削除します。
    /// </summary>
    /// <param name="nameCardId">名刺ID。</param>
    public void DeleteAttributeByNameCardId(string nameCardId) {
      // A single statement removes the rows under all three ids; for "abc" these are "abc",
      // "abc_02" and "abc_03", the ids the insert helpers write to.
      string sql = @"
DELETE FROM
    name_card_attribute
WHERE
    name_card_id in (@name_card_id, @name_card_id_02, @name_card_id_03)
;
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", nameCardId);
      executor.AddParameter("@name_card_id_02", nameCardId + "_02");
      executor.AddParameter("@name_card_id_03", nameCardId + "_03");
      executor.ExecuteNonQuery();
    }

    /// <summary>
    /// 名刺を画像単位で削除します(あれば)。
    /// </summary>
    /// <param name="nameCardId">名刺ID。</param>
    /// <param name="imageKind">画像種別。</param>
    public void DeleteNameCardImage(string nameCardId, ImageKind imageKind) {
      // Removes at most one row. Deleting a missing image affects no rows and raises no error from
      // the SQL itself.
      string sql = @"
DELETE FROM
    name_card_image
WHERE
    name_card_id = @name_card_id
AND
    image_kind = @image_kind
;
";
      SqlExecutor executor = new SqlExecutor(sql, Connection);
      executor.AddParameter("@name_card_id", nameCardId);
      executor.AddParameter("@image_kind", imageKind);
      executor.ExecuteNonQuery();
    }
  }
}
