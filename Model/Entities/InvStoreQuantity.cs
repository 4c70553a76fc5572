// Hand-written part of InvStoreQuantity: factory, the item texts shown beside a store quantity and the store's name.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class InvStoreQuantity
    {
        /// <summary>
        /// The item texts pass straight through the Inventory parent and dereference it directly.
        /// InvName alone uses the null-conditional operator, so it gives null when InvGroup is
        /// null.
        /// </summary>
        public string Attribute => Inventory.Attribute;
        public string Description => Inventory.Description;
        public string Size => Inventory.Size;
        public string InvName => InvGroup?.DisplayName;
        public string ItemNumber => Inventory.Sku;

        /// <summary>
        /// Creates the entity and generates its Id before AddToManager. The quantity argument is
        /// stored in LocationOHQty, and the other arguments go into the columns of the same name.
        /// ModifyDate is not set.
        /// </summary>
        public static InvStoreQuantity Create(PersistenceManager pm, long locationId, long invGroupId, long itemNum, long quantity, long companyCode, decimal minQty, decimal maxQty, bool inactive)
        {
            InvStoreQuantity e = pm.CreateEntity<InvStoreQuantity>();
            pm.GenerateId(e, IdEntityColumn);
            e.LocationId = locationId;
            e.InvGroupId = invGroupId;
            e.ItemNum = itemNum;
            e.LocationOHQty = quantity;
            e.CompanyCode = companyCode;
            e.MinQty = minQty;
            e.MaxQty = maxQty;
            e.Inactive = inactive;
            e.AddToManager();
            return e;
        }
    }
}
