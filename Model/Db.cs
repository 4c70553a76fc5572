// Database access for the model's server-side code (server methods, login check, model update).
using IdeaBlade.Persistence;
using Npgsql;

namespace Model
{
    internal static class Db
    {
        /// <summary>An open connection to the manager's database (the caller disposes it).</summary>
        internal static NpgsqlConnection Open(PersistenceManager pm) => pm.OpenConnection();

        internal static NpgsqlCommand Command(NpgsqlConnection cn, string sql, params object[] nameValues)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? System.DBNull.Value);
            return cmd;
        }
    }
}
