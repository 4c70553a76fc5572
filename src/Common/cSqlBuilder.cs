using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using IdeaBlade.Persistence;
using WebOrderModule.Common.ModelInfo;

namespace WebOrderModule.Common
{
    /// <summary>
    /// Turns a modified entity into an UPDATE of its table. The values go as parameters (@p0,
    /// @p1, ...): they are kept with the returned text, together with the row and its manager,
    /// and cSqlQueue binds them when the statement runs.
    /// </summary>
    public class cSqlBuilder
    {
        internal class cSqlCommand
        {
            public PersistenceManager PersMgr;
            public Entity Entity;
            public cTableInfo TableInfo;
            public List<object> Values = new List<object>();
            public object[] KeyValues;
        }

        private static readonly ConditionalWeakTable<string, cSqlCommand> commands = new ConditionalWeakTable<string, cSqlCommand>();

        /// <summary>
        /// "" when the row is not modified or (changesOnly) no mapped column changed. The key is
        /// matched on its original value.
        /// </summary>
        public static string ConvertEntity(Entity entity, cTableInfo tableInfo, eSqlBuilderType builderType)
        {
            if (entity == null || entity.RowState != DataRowState.Modified || tableInfo.KeyColumns.Count == 0) return "";
            DataRow row = entity;
            cSqlCommand cmd = new cSqlCommand { PersMgr = entity.PersistenceManager, Entity = entity, TableInfo = tableInfo };
            string setList = "";
            foreach (string column in tableInfo.ColumnNames)
            {
                if (tableInfo.KeyColumns.Exists(k => k.ColumnName == column) || !row.Table.Columns.Contains(column)) continue;
                object current = row[column, DataRowVersion.Current];
                if (builderType == eSqlBuilderType.changesOnly && Equals(current, row[column, DataRowVersion.Original])) continue;
                if (setList != "") setList += ", ";
                setList += string.Format("{0} = @p{1}", column, cmd.Values.Count);
                cmd.Values.Add(current);
            }
            if (setList == "") return "";

            string where = "";
            cmd.KeyValues = new object[tableInfo.KeyColumns.Count];
            for (int i = 0; i < tableInfo.KeyColumns.Count; i++)
            {
                if (where != "") where += " AND ";
                where += string.Format("{0} = @p{1}", tableInfo.KeyColumns[i].ColumnName, cmd.Values.Count);
                cmd.KeyValues[i] = row[tableInfo.KeyColumns[i].ColumnName, DataRowVersion.Original];
                cmd.Values.Add(cmd.KeyValues[i]);
            }
            string sql = string.Format("UPDATE {0} SET {1} WHERE {2}", tableInfo.SourceTableName, setList, where);
            commands.Add(sql, cmd);
            return sql;
        }

        /// <summary>
        /// The parameters kept for a text returned by ConvertEntity; null for any other text.
        /// </summary>
        internal static cSqlCommand CommandOf(string sql)
        {
            cSqlCommand cmd;
            return commands.TryGetValue(sql, out cmd) ? cmd : null;
        }

        /// <summary>
        /// The shared SqlSave of the model helpers: queues an UPDATE for every modified row of T in
        /// the manager and, like cInvWebField.SqlConvert, rejects the row's changes, so the row shows
        /// the database values again once the queue has run.
        /// </summary>
        internal static void SqlSaveModified<T>(PersistenceManager pPersMgr) where T : Entity
        {
            cTableInfo tableInfo = cTableInfo.Of(typeof(T));
            List<T> modified = new List<T>();
            modified.AddRange(pPersMgr.GetEntities<T>(DataRowState.Modified));
            List<string> sqlList = new List<string>();
            foreach (T entity in modified)
            {
                string sql = ConvertEntity(entity, tableInfo, eSqlBuilderType.changesOnly);
                entity.RejectChanges();
                if (sql != "") sqlList.Add(sql);
            }
            if (sqlList.Count > 0) cSqlQueue.AddToQueue(tableInfo.SourceTableName, sqlList);
        }
    }
}
