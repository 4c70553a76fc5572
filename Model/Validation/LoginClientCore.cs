// Login check of the suite: user name and password against Employee.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using IdeaBlade.Persistence;
using Npgsql;

namespace Model.Validation
{
    /// <summary>Client side of the login: hands the credentials to the manager, which calls EmployeeLoginManager.</summary>
    public sealed class LoginClientCore
    {
        public static LoginClientCore Instance { get; } = new LoginClientCore();

        /// <summary>Company of the last successful login; factories without a company argument stamp new rows with it.</summary>
        public static long? CompanyCode { get; internal set; }

        private LoginClientCore() { }

        /// <summary>Logs the manager in; throws PersistenceSecurityException for a wrong pair. The domain is passed on unchecked.</summary>
        public void Login(PersistenceManager pm, string userName, string password, string domain)
        {
            pm.Login(new LoginCredential(userName, password, domain));
        }

        /// <summary>Employee.Password holds the lower-case hex SHA-256 of the UTF-8 password.</summary>
        public static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""));
                return BitConverter.ToString(h).Replace("-", "").ToLowerInvariant();
            }
        }
    }

    /// <summary>Server side of the login: an active Employee with this user name (any case) and password.</summary>
    public class EmployeeLoginManager : IPersistenceLoginManager
    {
        public IPrincipal Login(ILoginCredential credential, PersistenceManager pm)
        {
            using (NpgsqlConnection cn = Db.Open(pm))
            {
                long employeeId; long? companyCode; string userName;
                using (NpgsqlDataReader r = Db.Command(cn,
                    "SELECT employeeid, companycode, username FROM employee " +
                    "WHERE lower(username) = lower(@u) AND password = @p AND inactive IS NOT TRUE",
                    "u", credential.UserName ?? "", "p", LoginClientCore.Hash(credential.Password)).ExecuteReader())
                {
                    if (!r.Read()) throw new PersistenceSecurityException("Invalid user name or password.");
                    employeeId = r.GetInt64(0);
                    companyCode = r.IsDBNull(1) ? (long?)null : r.GetInt64(1);
                    userName = r.GetString(2);
                }
                List<string> roles = new List<string>();
                using (NpgsqlDataReader r = Db.Command(cn,
                    "SELECT role.name FROM employeerole JOIN role ON role.id = employeerole.roleid WHERE employeerole.employeeid = @e",
                    "e", employeeId).ExecuteReader())
                    while (r.Read()) if (!r.IsDBNull(0)) roles.Add(r.GetString(0));
                LoginClientCore.CompanyCode = companyCode;
                return new GenericPrincipal(new GenericIdentity(userName), roles.ToArray());
            }
        }
    }
}
