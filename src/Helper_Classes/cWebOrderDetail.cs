/*
 * Treats a web order detail as absent when it is null, is the null entity, or has no CompanyCode
 * value.
 */
using Model;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace WebOrderModule.Helper_Classes
{
    public class cWebOrderDetail
    {
        public static bool isNullEntity(WebOrderDetail pItem)
        {
            bool isNull;
            try
            {
                if (pItem == null)
                {
                    isNull = true;
                }
                else if (pItem.IsNullEntity)
                {
                    isNull = true;
                }
                else if (!((WebOrderDetailDataRow)pItem).CompanyCode.HasValue)
                {
                    isNull = true;
                }
                else
                {
                    isNull = false;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
            }

            return isNull;
        }
    }
}
