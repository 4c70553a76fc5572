using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Npgsql;

namespace WebOrderModule.Common
{
    /// <summary>
    /// Runs SQL writes in the order they were queued, each through its row's manager connection.
    /// A statement that fails stays at the head of the queue, with everything behind it, until
    /// the next AddToQueue; a statement that ran reloads its row from the database.
    /// </summary>
    public class cSqlQueue
    {
        private class cQueued
        {
            public string TableName;
            public string Sql;
            public cSqlBuilder.cSqlCommand Command;
        }

        private static readonly List<cQueued> queue = new List<cQueued>();

        public static void AddToQueue(string tableName, List<string> sqlList)
        {
            lock (queue)
            {
                foreach (string sql in sqlList)
                {
                    queue.Add(new cQueued { TableName = tableName, Sql = sql, Command = cSqlBuilder.CommandOf(sql) });
                }
                RunQueue();
            }
        }

        private static void RunQueue()
        {
            while (queue.Count > 0)
            {
                cQueued item = queue[0];
                if (item.Command == null)
                {
                    // Only cSqlBuilder text knows its row, manager and values.
                    cDebug.log_True("cSqlQueue dropped SQL not built by cSqlBuilder: " + item.Sql);
                    queue.RemoveAt(0);
                    continue;
                }
                try
                {
                    using (NpgsqlConnection cn = item.Command.PersMgr.OpenConnection())
                    using (NpgsqlCommand cmd = new NpgsqlCommand(item.Sql, cn))
                    {
                        for (int i = 0; i < item.Command.Values.Count; i++)
                            cmd.Parameters.AddWithValue("p" + i, item.Command.Values[i] ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    cDebug.log_ExMessage(ex, "cSqlQueue " + item.TableName + ": " + item.Sql);
                    return;
                }
                queue.RemoveAt(0);
                Reload(item.Command);
            }
        }

        private static void Reload(cSqlBuilder.cSqlCommand command)
        {
            try
            {
                RdbQuery q = new RdbQuery(command.Entity.GetType());
                for (int i = 0; i < command.TableInfo.KeyColumns.Count; i++)
                    q.AddClause(command.TableInfo.KeyColumns[i], EntityQueryOp.EQ, command.KeyValues[i]);
                command.PersMgr.GetEntities<Entity>(q, QueryStrategy.Normal);
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "cSqlQueue reload");
            }
        }
    }
}
