// Hand-written part of TransferHeader: factory (source and destination store groups).
using IdeaBlade.Persistence;

namespace Model
{
    public partial class TransferHeader
    {
        /// <summary>
        /// Generates the key through TransferIdEntityColumn, since this table has no Id column, and
        /// stamps TransferDate with local DateTime.Now. TransferNum, CreatedBy, PoHeaderId,
        /// WebOrderId and ModifyDate stay unset until the caller fills them.
        /// </summary>
        public static TransferHeader Create(PersistenceManager pm, string storeNum, long companyCode, long employeeId, long invGroupId, long destInvGroupId)
        {
            TransferHeader e = pm.CreateEntity<TransferHeader>();
            pm.GenerateId(e, TransferIdEntityColumn);
            e.StoreNum = storeNum;
            e.CompanyCode = companyCode;
            e.EmployeeId = employeeId;
            e.InvGroupId = invGroupId;
            e.DestInvGroupId = destInvGroupId;
            e.TransferDate = System.DateTime.Now;
            e.AddToManager();
            return e;
        }
    }
}
