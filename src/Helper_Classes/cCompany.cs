using System.IO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Settings;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// The session's company and workstation: the company of the logged-in employee, the location
    /// set as this terminal's store, whether the manager is online, and the local image folders.
    /// </summary>
    public class cCompany
    {
        /// <summary>
        /// Null until an employee is logged in.
        /// </summary>
        public static long? CompanyCode
        {
            get
            {
                Employee user = CommonUser.CurrentUser;
                if (user == null || user.IsNullEntity) return null;
                return user.CompanyCode;
            }
        }

        /// <summary>
        /// The location whose id is the terminal's CurrentStoreNum setting, read from the cache
        /// first. The null entity (LocationId 0) when it is not found.
        /// </summary>
        public static CompanyLocation CurrentWkst(PersistenceManager pPersMgr)
        {
            RdbQuery q = new RdbQuery(typeof(CompanyLocation));
            q.AddClause(CompanyLocationDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cConvert.ToInt64(ProgramSettings.Default.CurrentStoreNum));
            CompanyLocation wkst = pPersMgr.GetEntity<CompanyLocation>(q, QueryStrategy.CacheOnly);
            if (wkst.IsNullEntity && IsOnline(pPersMgr)) wkst = pPersMgr.GetEntity<CompanyLocation>(q, QueryStrategy.Normal);
            return wkst;
        }

        public static bool IsOnline(PersistenceManager pPersMgr)
        {
            return pPersMgr != null && pPersMgr.IsConnected;
        }

        /// <summary>
        /// Normal while online, CacheOnly while offline, so queries never wait on a lost server.
        /// </summary>
        public static QueryStrategy StrategyVar(PersistenceManager pPersMgr)
        {
            return IsOnline(pPersMgr) ? QueryStrategy.Normal : QueryStrategy.CacheOnly;
        }

        public static string PingIpAddress
        {
            get { return ProgramSettings.Default.PingHost; }
        }

        public static string WebImageFolder { get { return Path.Combine(cFolder.DataFolder, "WebImages"); } }
        public static string WebImageFolderIcon { get { return Path.Combine(WebImageFolder, "Icon"); } }
        public static string WebImageFolderMedium { get { return Path.Combine(WebImageFolder, "Medium"); } }
        public static string WebImageFolderLarge { get { return Path.Combine(WebImageFolder, "Large"); } }
    }
}
