/*
 * Runs one SQL text over a caller-supplied IDbConnection with named parameters and maps result
 * columns onto entity properties by reflection. Callers register column-to-property pairs with
 * AddReadColumn and parameters with AddParameter, then run ExecuteReadOne, ExecuteReadAll,
 * ExecuteScaler or ExecuteNonQuery, each of which builds a fresh command and adds every registered
 * parameter to it. OpenQuery, Next and CloseQuery instead keep one reader open in the fetch field,
 * so Next must follow OpenQuery and CloseQuery ends the cursor. Entities are created with
 * Activator.CreateInstance, so each entity type needs a public parameterless constructor, and
 * every execution failure is rethrown as a BriterelException carrying DatabaseError and the SQL
 * text.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using LansaNo.Briterel.Common.Constants;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common;

namespace LansaNo.Briterel.Common.Dao {
    /// <summary>
    /// SQL実行を行うクラスです
    /// </summary>
    public class SqlExecutor {

        /// <summary>
        /// SQL
        /// </summary>
        private string sql;

        /// <summary>
        /// データベースコネクション
        /// </summary>
        private IDbConnection connection;

        /// <summary>
        /// プロパティリスト
        /// </summary>
        private List<string[]> columnPropList;

        /// <summary>
        /// SQLパラメータ情報
        /// </summary>
        private Dictionary<string, object> paramMap;

        /// <summary>
        /// result set
        /// </summary>
        private IDataReader fetch;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sql">Sql</param>
        /// <param name="connection">データベースコネクション</param>
        public SqlExecutor(string sql, IDbConnection connection) {
            // Nothing in this class opens or closes the connection, so the caller must open it
            // before any execute call and keep ownership of it.
            this.sql = sql;
            this.connection = connection;
            this.columnPropList = new List<string[]>();
            this.paramMap = new Dictionary<string, object>();
        }

        /// <summary>
        /// 読み込むカラムとメンバの登録
        /// </summary>
        /// <param name="columnName">sqlに記述したカラム名</param>
        /// <param name="propName">Entityに記述したプロパティ名</param>
        public void AddReadColumn(string columnName, string propName) {
            // Pairs keep their registration order; in ExecuteReader a repeated column or property
            // name makes the Dictionary.Add calls throw on the first row, while Next just sets the
            // property twice.
            string[] colProps = { columnName, propName };
            columnPropList.Add(colProps);
        }

        /// <summary>
        /// Sqlパラメータの追加を行う
        /// </summary>
        /// <param name="name">パラメータ名</param>
        /// <param name="value">値</param>
        public void AddParameter(string name, object value) {

            // 上書き登録
            if (this.paramMap.ContainsKey(name)) {
                // Registering the same name again replaces the value, so one executor can be rerun
                // with new values; there is no removal, and every registered parameter is sent on
                // every later execution.
                this.paramMap[name] = value;
                return;
            }

            // パラメータ情報の登録
            this.paramMap.Add(name, value);
        }
        /// <summary>
        /// SQLを実行し、SELECTの戻り値をEntityに格納して返します
        /// </summary>
        /// <typeparam name="T">Entity型</typeparam>
        /// <returns>先頭1件のEntity（該当なしの場合は既定値）</returns>
        public T ExecuteReadOne<T>() {

            // A limit of 1 stops after the first entity; with no rows the list is empty and
            // default(T) is returned, which is null for class entities.
            List<T> entityList = this.ExecuteReader<T>(1);

            if (entityList.Count > 0) {
                return entityList[0];
            }
            return default(T);
        }

        /// <summary>
        /// SQLを実行し、SELECTの戻り値をEntityに格納して返します
        /// </summary>
        /// <typeparam name="T">Entity型</typeparam>
        /// <returns>全件のEntity</returns>
        public List<T> ExecuteReadAll<T>() {

            // Any negative limit disables the check in ExecuteReader, so every row is mapped.
            return this.ExecuteReader<T>(-1);
        }

        /// <summary>
        /// SQLを実行し、SELECTの戻り値をEntityに格納して返します
        /// </summary>
        /// <typeparam name="T">Entity型</typeparam>
        /// <param name="limit">返す行</param>
        /// <returns>Entityのリスト</returns>
        protected List<T> ExecuteReader<T>(int limit) {

            Type entityType = typeof(T);
            List<T> entityList = new List<T>();
            try {
                // SQL実行
                using (IDbCommand cmd = this.CreateCommand(this.sql, this.connection)) {

                    // パラメータを登録
                    foreach (KeyValuePair<string, object> paramInfo in this.paramMap) {
                        // Parameters are added in Dictionary enumeration order to a command
                        // created for this call only, so nothing carries over between executions.
                        cmd.Parameters.Add(this.CreateParameter(cmd, paramInfo.Key, paramInfo.Value));
                    }
                    IDataReader reader = cmd.ExecuteReader();
            
                    // SQL実行結果の設定
                    try {
                        // カラム番号を格納するDictionary
                        Dictionary<string, int> columnNumMap = null;
                        // Both maps stay null until the first row is read, so an empty result
                        // never resolves ordinals or properties and never reports a missing
                        // property.
                        Dictionary<string, PropertyInfo> propMap = null;

                        // 取得結果を1件ずつ設定処理を行う
                        while (reader.Read()) {

                            // The limit is checked after Read has already advanced: with limit 1,
                            // the second Read returns true, then the loop breaks with one entity;
                            // a limit of 0 returns an empty list after reading one row.
                            if (limit >= 0 && entityList.Count >= limit) {
                                break;
                            }

                            // エンティティの生成
                            T entity = (T)Activator.CreateInstance(entityType);

                            // カラム番号リストの作成
                            if (columnNumMap == null) {
                                // Ordinals and PropertyInfo objects are resolved once on the first
                                // row and reused for every later row; a column absent from the
                                // result or a property absent from T aborts the whole read.
                                columnNumMap = new Dictionary<string, int>();
                                propMap = new Dictionary<string, PropertyInfo>();
                                foreach (string[] colProps in columnPropList) {

                                    // カラム番号
                                    int columnNum = reader.GetOrdinal(colProps[0]);
                                    columnNumMap.Add(colProps[0], columnNum);

                                    // プロパティ
                                    PropertyInfo prop = entityType.GetProperty(colProps[1]);
                                    if (prop == null) {
                                        throw new ArgumentException(entityType.Name +
                                            " に " + colProps[1] + " のプロパティが存在しません。");
                                    }
                                    propMap.Add(colProps[1], prop);
                                }
                            }

                            // SQLの取得結果をEntityに格納
                            foreach (string[] colProps in columnPropList) {

                                // カラム番号
                                int columnNum = columnNumMap[colProps[0]];
                                // 値
                                object value = null;

                                // カラム確認
                                if (!reader.IsDBNull(columnNum)) {
                                    // 値
                                    value = reader[colProps[0]];

                                    // プロパティ型
                                    PropertyInfo prop = propMap[colProps[1]];
                                    // Reached only for non-NULL columns; a NULL column leaves the
                                    // property at the value the constructor gave it.
                                    Type propertyType = prop.PropertyType;

                                    // BOOL値の場合は文字列→BOOL型変換する
                                    if (propertyType == typeof(bool)) {
                                        // Integer 0 or 1 and text "0" or "1" both map to false or
                                        // true through ToString; anything else goes to
                                        // Convert.ChangeType, where "True" becomes true and "yes"
                                        // throws FormatException.
                                        if (value == null || value.ToString() == "0") {
                                            value = false;
                                        } else if (value.ToString() == "1") {
                                            value = true;
                                        } else {
                                            value = Convert.ChangeType(value, propertyType);
                                        }
                                        // 通常のキャスト
                                    } else {
                                        // Convert.ChangeType needs an IConvertible value: an Int64
                                        // value 5 assigned to an int property becomes 5, while a
                                        // value beyond the Int32 range throws OverflowException
                                        // and ends the read.
                                        value = Convert.ChangeType(value, propertyType);
                                    }

                                    //値のセット
                                    prop.SetValue(entity, value, null);
                                }
                            }

                            // リストに登録
                            entityList.Add(entity);
                        }
                    } finally {
                        // Runs even when mapping throws, so the reader is released before the
                        // exception is wrapped.
                        if (reader != null) {
                            reader.Dispose();
                        }
                    }
                }
            } catch (Exception e) {
                // Every failure, including the ArgumentException for a missing property, is
                // rethrown with the SQL text, and no partial list is returned.
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }

            return entityList;
        }
        /// <summary>
        /// SQL を実行する
        /// </summary>
        public void OpenQuery() {

            try {
                using (IDbCommand cmd = this.CreateCommand(this.sql, this.connection)) {

                    // パラメータを登録
                    foreach (KeyValuePair<string, object> paramInfo in this.paramMap) {
                        cmd.Parameters.Add(this.CreateParameter(cmd, paramInfo.Key, paramInfo.Value));
                    }

                    // result set
                    if (fetch != null) {
                        // Disposing the previous cursor first means calling OpenQuery twice does
                        // not leave the earlier reader open.
                        fetch.Dispose();
                    }
                    // The reader outlives this method in fetch while the command is disposed when
                    // the using block ends; parameter values are those registered at this moment.
                    fetch = cmd.ExecuteReader();
                }
            } catch (Exception e) {
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }
        }
        /// <summary>
        /// SQL を閉じる
        /// </summary>
        public void CloseQuery() {
            
            if (fetch != null) {
                fetch.Dispose();
                // Clearing the field makes repeated CloseQuery calls harmless; a Next call after
                // this throws, and the exception is wrapped in BriterelException.
                fetch = null; 
            }
        }
        /// <summary>
        /// 結果セットから次の1件を読み込み、Entityに格納して返します
        /// </summary>
        /// <typeparam name="T">Entity型</typeparam>
        /// <returns>Entity（終端の場合は既定値）</returns>
        public T Next<T>() {

            try {
                // Reaching the end returns default(T) but leaves fetch open, so the caller still
                // needs CloseQuery.
                if (fetch.Read()) {
                    // Unlike ExecuteReader, the ordinal and the property are looked up again for
                    // every column on every row.
                    Type entityType = typeof(T);

                    // エンティティの生成
                    T entity = (T)Activator.CreateInstance(entityType);

                    // Entityに格納
                    foreach (string[] colProps in columnPropList) {

                        // カラム番号
                        int columnNum = fetch.GetOrdinal(colProps[0]);

                        // 値
                        object value = null;

                        // カラム確認
                        if (!fetch.IsDBNull(columnNum)) {
                            // 値
                            value = fetch[colProps[0]];

                            // プロパティ型
                            PropertyInfo prop = entityType.GetProperty(colProps[1]);
                            if (prop == null) {
                                throw new ArgumentException(entityType.Name +
                                    " に " + colProps[1] + " のプロパティが存在しません。");
                            }
                            Type propertyType = prop.PropertyType;

                            // BOOL値の場合は文字列→BOOL型変換する
                            if (propertyType == typeof(bool) && value.ToString() == "0") {
                                // The bool test is folded into each condition, so a bool column
                                // holding any other value, like every non-bool property, goes
                                // through Convert.ChangeType.
                                value = false;
                            } else if (propertyType == typeof(bool) && value.ToString() == "1") {
                                value = true;
                            } else {
                                // キャスト
                                value = Convert.ChangeType(value, propertyType);
                            }

                            //値のセット
                            prop.SetValue(entity, value, null);
                        }
                    }
                    return entity;
                } else {
                    return default(T);
                }
            } catch (Exception e) {
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }
        }
        /// <summary>
        /// SQLを実行する
        /// </summary>
        public virtual object ExecuteScaler() {

            try {
                using (IDbCommand cmd = this.CreateCommand(this.sql, this.connection)) {

                    // パラメータを登録
                    foreach (KeyValuePair<string, object> paramInfo in this.paramMap) {
                        cmd.Parameters.Add(this.CreateParameter(cmd, paramInfo.Key, paramInfo.Value));
                    }
                    // The raw first column of the first row is returned without conversion, so a
                    // NULL cell comes back as DBNull rather than null.
                    return cmd.ExecuteScalar();
                }
            } catch (Exception e) {
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }
        }

        /// <summary>
        /// SQLを実行する
        /// </summary>
        public virtual T ExecuteScaler<T> () {

            try {
                using (IDbCommand cmd = this.CreateCommand(this.sql, this.connection)) {

                    // パラメータを登録
                    foreach (KeyValuePair<string, object> paramInfo in this.paramMap) {
                        cmd.Parameters.Add(this.CreateParameter(cmd, paramInfo.Key, paramInfo.Value));
                    }
                    // ConvertTo swallows conversion errors, so a NULL or empty result requested as
                    // int comes back as 0, just like a real zero.
                    return this.ConvertTo<T>(cmd.ExecuteScalar());
                }
            } catch (Exception e) {
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }
        }

        /// <summary>
        /// SQLを実行し、影響のあった行数を返します
        /// </summary>
        public virtual int ExecuteNonQuery() {

            try {
                int rows = 0;
                using (IDbCommand cmd = this.CreateCommand(this.sql, this.connection)) {

                    // パラメータを登録
                    foreach (KeyValuePair<string, object> paramInfo in this.paramMap) {
                        cmd.Parameters.Add(this.CreateParameter(cmd, paramInfo.Key, paramInfo.Value));
                    }
                    // The count is whatever the provider reports for the statement and is returned
                    // only after the command is disposed.
                    rows = cmd.ExecuteNonQuery();
                }
                return rows;
            } catch (Exception e) {
                throw new BriterelException(BriterelErrorCode.DatabaseError, sql, e);
            }
        }

        #region 内部処理

        /// <summary>
        /// コマンドを生成する
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="connection">データベースコネクション</param>
        /// <returns>コマンド</returns>
        protected virtual IDbCommand CreateCommand(string sql, IDbConnection connection) {
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            // Overridable so a subclass can change how commands are built, for example their type
            // or text.
            cmd.CommandType = CommandType.Text;
            return cmd;
        }

        /// <summary>
        /// パラメータの生成
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="parameterName">パラメータ名</param>
        /// <param name="parameterValue">パラメータ値</param>
        /// <returns>パラメータ</returns>
        protected virtual IDbDataParameter CreateParameter(IDbCommand command, string parameterName, object parameterValue) {
            IDbDataParameter param = command.CreateParameter();
            // The name is passed unchanged, so it must match the placeholder spelling used in the
            // SQL text; no DbType is set, leaving the provider to infer it from the value.
            param.ParameterName = parameterName;
            param.Value = parameterValue;
            return param;
        }

        /// <summary>
        /// データ型変換
        /// </summary>
        /// <typeparam name="T">変換先のデータ型</typeparam>
        /// <param name="obj">変換対象オブジェクト</param>
        /// <returns>変換済オブジェクト</returns>
        protected virtual T ConvertTo<T>(object obj) {

            try {
                // Any exception, not only format errors, yields default(T), so callers cannot tell
                // a failed conversion from a stored default value.
                return (T)Convert.ChangeType(obj, typeof(T));
            } catch {
                return default(T);
            }
        }
        #endregion
    }
}
