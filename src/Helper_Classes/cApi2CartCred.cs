using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace WebOrderModule.Helper_Classes
{
    public class cApi2CartCred
    {
        /// <summary>
        /// The company's Api2Cart sites, from the database while online.
        /// </summary>
        public static IEnumerable<Api2CartCred> getList(PersistenceManager pPersMgr)
        {
            RdbQuery q = new RdbQuery(typeof(Api2CartCred));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            return pPersMgr.GetEntities<Api2CartCred>(q, cCompany.StrategyVar(pPersMgr));
        }

        /// <summary>
        /// Null, the null entity and a row without a company code all count as absent.
        /// </summary>
        public static bool isNullEntity(Api2CartCred pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (!pItem.CompanyCode.HasValue) return true;
            else return false;
        }
    }
}
