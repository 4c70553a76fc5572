// Hand-written part of TransferDetail: factory (the caller sets TransferId).
using IdeaBlade.Persistence;

namespace Model
{
    public partial class TransferDetail
    {
        /// <summary>
        /// Builds a transfer line; the id is generated before AddToManager. The long quantity
        /// widens exactly to the decimal Quantity column, so 12 becomes 12m, and fractional
        /// quantities cannot come through this factory.
        /// </summary>
        public static TransferDetail Create(PersistenceManager pm, long companyCode, long itemNum, long quantity)
        {
            TransferDetail e = pm.CreateEntity<TransferDetail>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.ItemNum = itemNum;
            e.Quantity = quantity;
            e.AddToManager();
            return e;
        }
    }
}
