/*
 * Provides helpers for WebOrderHeader entities: a newest-by-ModifyDate query, a null-entity test,
 * and setting the shipped flag with a log line.
 */
using Model;
using IdeaBlade.Persistence;

using IdeaBlade.Util;
using IdeaBlade.Persistence.Rdb;

namespace WebOrderModule.Helper_Classes {
    public class cWebOrderHeader {
        public static void getLatestModifyDate() {
            /*SELECT TOP 1 * 
                FROM [WebOrderHeader] 
                ORDER BY ModifyDate DESC*/
            RdbQuery q = new RdbQuery(typeof(Model.WebOrderHeader));
            // The descending ModifyDate order combined with a one-row page selects the most
            // recently modified header.
            q.AddOrderBy(WebOrderHeaderDataRow.ModifyDateEntityColumn, System.ComponentModel.ListSortDirection.Descending);
            PagedRdbQuery pq = new PagedRdbQuery(q) { PageSize = 1, PagesShouldOverlap = false };
            Model.WebOrderHeader result = xMainForm.mPersMgr.GetEntity<Model.WebOrderHeader>(pq, QueryStrategy.Normal);
        } // read WebOrderHeader.ModifyDate

        public static bool isNullEntity(Model.WebOrderHeader item) {
            if (item == null) return true;
            else if (item.IsNullEntity) return true;
            else if (!item.CompanyCode.HasValue) return true;
            else return false;
        }

        /// <summary>
        /// Logs only when value is true. If formatting with the order number throws, a generic
        /// message is logged instead. False and null are stored without any log line.
        /// </summary>
        public static void isShipped_set(WebOrderHeader orderHeader, bool? value) {
            if (value == true) {
                string strLog = "Marking Order {0} as shipped.";
                try {
                    cDebug.log_True(string.Format(strLog, orderHeader.OrderNumber));
                } catch {
                    cDebug.log_True("Marking Order as shipped.");
                }
            }
            orderHeader.IsShipped = value;
        }
        
    }
} //code
