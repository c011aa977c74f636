using System.Collections.Generic;
using System.Data;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Dao;

namespace LansaNo.Briterel.Common.Dao.Briterel {
    /// <summary>
    /// しおり・マイリストを管理するテーブル(group_master)に対するDaoクラスです。
    /// </summary>
    public class GroupMasterDao : BaseBriterelDao {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connection">データベースコネクション</param>
        public GroupMasterDao(IDbConnection connection)
            : base(connection) {

        }

        /// <summary>
        /// テーブルの作成を行います
        /// </summary>
        public override void CreateTable() {

            string sql = @"
CREATE TABLE IF NOT EXISTS group_master
(
    group_id        TEXT,
    group_kind      INTEGER,
    group_name      TEXT,
    display_order   INTEGER,
    sub_group_id    TEXT,
    PRIMARY KEY (group_id)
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

            string sql = @"CREATE INDEX IF NOT EXISTS idx_group_master_group_kind 
                             ON group_master(group_kind, group_name);";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Insert処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Insert(GroupMasterData data) {

            string sql = @"
INSERT INTO group_master
(
    group_id,
    group_kind,
    group_name,
    display_order,
    sub_group_id
)
values
(
    @group_id,
    @group_kind,
    @group_name,
    @display_order,
    @sub_group_id
);
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_id", data.GroupId);
            executor.AddParameter("@group_kind", data.GroupKind);
            executor.AddParameter("@group_name", data.GroupName);
            executor.AddParameter("@display_order", data.DisplayOrder);
            executor.AddParameter("@sub_group_id", data.SubGroupId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Update処理
        /// </summary>
        /// <param name="data">データ</param>
        public void Update(GroupMasterData data) {

            string sql = @"
UPDATE
    group_master
SET
    group_kind = @group_kind,
    group_name = @group_name,
    display_order = @display_order,
    sub_group_id = @sub_group_id
WHERE
    group_id = @group_id
;
";

            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_kind", data.GroupKind);
            executor.AddParameter("@group_name", data.GroupName);
            executor.AddParameter("@display_order", data.DisplayOrder);
            executor.AddParameter("@sub_group_id", data.SubGroupId);
            executor.AddParameter("@group_id", data.GroupId);

            // Sqlを実行
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete処理
        /// </summary>
        /// <param name="groupId">グループID</param>
        public void DeleteByGroupId(string groupId) {

            string sql = @"
DELETE FROM
    group_master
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
            SqlExecutor executor = new SqlExecutor("DELETE FROM group_master;", this.Connection);
            executor.ExecuteNonQuery();
        }

        /// <summary>
        /// グループ種別を指定してデータを取得する
        /// </summary>
        /// <param name="groupKind">グループ種別</param>
        /// <returns>データ（表示順）</returns>
        public List<GroupMasterData> SelectByGroupKind(GroupKind groupKind) {

            string sql = @"
SELECT
    group_id,
    group_kind,
    group_name,
    display_order,
    sub_group_id
FROM
    group_master
WHERE
    group_kind = @group_kind
ORDER BY
    display_order,
    group_name
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_kind", (int)groupKind);

            // 取得カラムの設定
            this.AddReadColumn(executor);

            // Sqlを実行
            return executor.ExecuteReadAll<GroupMasterData>();
        }

        /// <summary>
        /// グループ名を指定してデータを取得する
        /// </summary>
        /// <param name="groupName">グループ名</param>
        /// <param name="groupKind">グループ種別</param>
        /// <returns>データ（該当なしの場合はnull）</returns>
        public GroupMasterData SelectByGroupName(string groupName, GroupKind groupKind) {

            string sql = @"
SELECT
    group_id,
    group_kind,
    group_name,
    display_order,
    sub_group_id
FROM
    group_master
WHERE
    group_kind = @group_kind
    AND group_name = @group_name
;
";
            // Sql実行クラスを作成
            SqlExecutor executor = new SqlExecutor(sql, this.Connection);

            // パラメータを追加
            executor.AddParameter("@group_kind", (int)groupKind);
            executor.AddParameter("@group_name", groupName);

            // 取得カラムの設定
            this.AddReadColumn(executor);

            // Sqlを実行
            return executor.ExecuteReadOne<GroupMasterData>();
        }

        /// <summary>
        /// 取得カラムを設定する
        /// </summary>
        /// <param name="executor">Sql実行クラス</param>
        private void AddReadColumn(SqlExecutor executor) {
            executor.AddReadColumn("group_id", "GroupId");
            executor.AddReadColumn("group_kind", "GroupKind");
            executor.AddReadColumn("group_name", "GroupName");
            executor.AddReadColumn("display_order", "DisplayOrder");
            executor.AddReadColumn("sub_group_id", "SubGroupId");
        }
    }
}
