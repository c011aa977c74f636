using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// 名刺としおり・マイリストの関係を管理するテーブル(group_relation)に対するDaoクラスです。
    /// </summary>
    public class GroupRelationDao : BaseBriterelDao {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        public GroupRelationDao(IDbConnection connection)
            : base(connection) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            string sql = @"
CREATE TABLE IF NOT EXISTS group_relation
(
    group_kind      INTEGER,
    group_id        TEXT,
    name_card_id    TEXT,
    group_order     INTEGER,
    name_card_order INTEGER,
    PRIMARY KEY (group_kind, name_card_id, group_id)
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// インデックスの作成を行います
        /// </summary>
        public override void CreateIndex() {

            string sql = @"CREATE INDEX IF NOT EXISTS idx_group_relation_group_id 
                             ON group_relation(group_id);";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(GroupRelationData data) {

            string sql = @"
INSERT INTO group_relation
(
    group_kind,
    group_id,
    name_card_id,
    group_order,
    name_card_order
)
values
(
    @group_kind,
    @group_id,
    @name_card_id,
    @group_order,
    @name_card_order
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_kind", data.GroupKind);
            executor.AddParameter("@group_id", data.GroupId);
            executor.AddParameter("@name_card_id", data.NameCardId);
            executor.AddParameter("@group_order", data.GroupOrder);
            executor.AddParameter("@name_card_order", data.NameCardOrder);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 名刺IDとグループ種別を指定して削除する
        /// </summary>
        /// <param name="nameCardId">名刺ID</param>
        /// <param name="groupKind">グループ種別</param>
        public void DeleteByNameCardId(string nameCardId, GroupKind groupKind) {

            string sql = @"
DELETE FROM
    group_relation
WHERE
    name_card_id = @name_card_id
    AND group_kind = @group_kind
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@name_card_id", nameCardId);
            executor.AddParameter("@group_kind", (int)groupKind);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// グループIDを指定して削除する
        /// </summary>
        /// <param name="groupId">グループID</param>
        public void DeleteByGroupId(string groupId) {

            string sql = @"
DELETE FROM
    group_relation
WHERE
    group_id = @group_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_id", groupId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 全件削除
        /// </summary>
        public void Truncate() {
            SqlExecutor executor = new SqlExecutor("DELETE FROM group_relation;", this.Connection);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// 主キーに一致する件数を取得する
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        /// <param name="nameCardId">名刺ID</param>
        /// <param name="groupId">グループID</param>
        /// <returns>件数</returns>
        public int CountByPK(GroupKind groupKind, string nameCardId, string groupId) {

            string sql = @"
SELECT
    count(*)
FROM
    group_relation
WHERE
    group_kind = @group_kind
    AND name_card_id = @name_card_id
    AND group_id = @group_id
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_kind", (int)groupKind);
            executor.AddParameter("@name_card_id", nameCardId);
            executor.AddParameter("@group_id", groupId);

            // Sqlを実行
            return executor.ExecuteScaler<int>();
        }

        /// <summary>
        /// 名刺IDを指定してデータを取得する
        /// </summary>
        /// <param name="nameCardId">名刺ID</param>
        /// <returns>データ</returns>
        public List<GroupRelationData> SelectByNameCardId(string nameCardId) {

            string sql = @"
SELECT
    group_kind,
    group_id,
    name_card_id,
    group_order,
    name_card_order
FROM
    group_relation
WHERE
    name_card_id = @name_card_id
ORDER BY
    group_kind,
    group_order
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@name_card_id", nameCardId);

            // 取得カラムの設定
            executor.AddReadColumn("group_kind", "GroupKind");
            executor.AddReadColumn("group_id", "GroupId");
            executor.AddReadColumn("name_card_id", "NameCardId");
            executor.AddReadColumn("group_order", "GroupOrder");
            executor.AddReadColumn("name_card_order", "NameCardOrder");

            // Sqlを実行
            return executor.ExecuteReadAll<GroupRelationData>();
        }
    }
}
