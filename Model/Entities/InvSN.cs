// Hand-written part of InvSN: factory and the texts shown in the serial number list and history.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class InvSN
    {
        /// <summary>
        /// Each display text is worked out on every read by walking parent relations. Nothing is
        /// cached, so a text always follows the parents currently set.
        /// </summary>
        public string CustomerName => Customer.Name;
        public string InvGroupName => InvStoreQuantity.InvGroup.DisplayName;
        public string StoreName => InvStoreQuantity.InvGroup.DisplayName;
        public string ItemNumber => Inventory.Sku;
        public string ReceiptNumber => ReceiptDetail.ReceiptHeader.ReceiptNum;
        /// <summary>
        /// WkstName goes three steps deep: receipt detail, then its header, then the header's
        /// company location.
        /// </summary>
        public string WkstName => ReceiptDetail.ReceiptHeader.CompanyLocation.Name;

        /// <summary>
        /// Creates the entity and gives it a generated InvSNId before AddToManager, so it joins the
        /// manager with a key. It copies the given ids and text and stamps ReceiveDate with the
        /// local clock at creation. ReceiptDetailId, CustomerCode, SaleDate and the other detail
        /// links stay unset.
        /// </summary>
        public static InvSN Create(PersistenceManager pm, long companyCode, long? invStoreQuantityId, long? receivingDetailId, string sn, long? invGroupId, long itemNum)
        {
            InvSN e = pm.CreateEntity<InvSN>();
            pm.GenerateId(e, InvSNIdEntityColumn);
            e.CompanyCode = companyCode;
            e.InvStoreQuantityId = invStoreQuantityId;
            e.ReceivingDetailId = receivingDetailId;
            e.Sn = sn;
            e.InvGroupId = invGroupId;
            e.ItemNum = itemNum;
            e.ReceiveDate = System.DateTime.Now;
            e.AddToManager();
            return e;
        }
    }
}
