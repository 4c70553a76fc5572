using System;
using System.Diagnostics;
using System.IO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WebOrderModule.Tests {
    /// <summary>
    /// The test database weborder_test, made once per run from Model/schema.sql and stubs/seed.sql,
    /// and a manager logged in as the seed's admin, as the program's login leaves it.
    /// </summary>
    public static class TestDb {
        static readonly object sync = new object();
        static bool made;

        public static string RepoRoot {
            get {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "WebOrderModule.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static void Make() {
            lock (sync) {
                if (made) return;
                Psql("postgres", "-c", "DROP DATABASE IF EXISTS weborder_test WITH (FORCE)", "-c", "CREATE DATABASE weborder_test");
                Psql("weborder_test", "-f", Path.Combine(RepoRoot, "Model", "schema.sql"), "-f", Path.Combine(RepoRoot, "stubs", "seed.sql"));
                made = true;
            }
        }

        /// <summary>Runs a statement against the test database and returns psql's unaligned output.</summary>
        public static string Sql(string sql) {
            return Psql("weborder_test", "-tAc", sql).Trim();
        }

        /// <summary>Runs an insert ... returning and gives the new row's id.</summary>
        public static long Insert(string sql) { return long.Parse(Sql(sql).Split('\n')[0]); }

        /// <summary>The stock on hand of an item in a store (invgroup).</summary>
        public static long OnHand(long item, long store) {
            return long.Parse(Sql($"select locationohqty::bigint from invstorequantity where itemnum = {item} and invgroupid = {store}"));
        }

        public static PersistenceManager LoggedIn() {
            Make();
            var pm = new PersistenceManager(false);
            pm.Connect();
            Model.Validation.LoginClientCore.Instance.Login(pm, "admin", "admin", "0");
            return pm;
        }

        /// <summary>Makes the employee of that user name (the seed's admin unless told) the program's current user, read through the manager.</summary>
        public static void SignIn(PersistenceManager pm, string user = "admin") {
            var q = new RdbQuery(typeof(Employee));
            q.AddClause(EmployeeDataRow.UserNameEntityColumn, EntityQueryOp.EQ, user);
            CommonUser.CurrentUser = pm.GetEntity<Employee>(q, QueryStrategy.Normal);
        }

        static string Psql(string db, params string[] args) {
            var psi = new ProcessStartInfo("psql") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.Arguments = "-h 127.0.0.1 -U weborder -v ON_ERROR_STOP=1 -q -d " + db;
            foreach (var a in args) psi.Arguments += " \"" + a.Replace("\"", "\\\"") + "\"";
            psi.EnvironmentVariables["PGPASSWORD"] = "weborder";
            using (var p = Process.Start(psi)) {
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("psql failed: " + error);
                return output;
            }
        }
    }
}
