/*
 * Plain data rows for the web order screens. cWebOrderAssigned holds one store's quantity of one
 * item. cInvListItem is a flat row whose every field is settable. cInvListItem2 stores only a
 * selection flag and an Inventory entity, and every other property reads through to that entity.
 */
using Model;

namespace WebOrderModule.Helper_Classes {
    /// <summary>
    /// A store's stock of one item, a column of the store picker.
    /// </summary>
    public class cWebOrderAssigned {
        public long StoreID { get; set; }
        public string StoreName { get; set; }
        /// <summary>
        /// ItemNum is nullable here, unlike the item numbers of the two list row classes, so a
        /// store row can be built with no item number.
        /// </summary>
        public long? ItemNum { get; set; }
        public string ItemName { get; set; }
        public string Sku { get; set; }
        public long ItemQty { get; set; }
    }

    /// <summary>
    /// One row of the inventory pick list, read from a SQL query.
    /// </summary>
    public class cInvListItem {
        /// <summary>
        /// isSelected holds the row's pick state next to its data fields, and it starts as false.
        /// </summary>
        public bool isSelected { get; set; }
        public long ItemNum { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public string DepartmentName { get; set; }
        public string CategoryName { get; set; }
        public string VendorName { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public decimal Cost { get; set; }
        public string WebSku { get; set; }
        public string Size { get; set; }
        public string Attribute { get; set; }
        public string Attribute2 { get; set; }
        public string Api2CartProdIds { get; set; }
        public long? InvWebFieldId { get; set; }
    }

    /// <summary>
    /// One row of the inventory pick list over a loaded Inventory entity.
    /// </summary>
    public class cInvListItem2 {
        /// <summary>
        /// Inventory can be set only by the constructor. Every other property reads through it, so
        /// a wrapper built over null throws NullReferenceException on the first such read.
        /// </summary>
        public Inventory Inventory { get; private set; }
        /// <summary>
        /// isSelected is the only value kept on the wrapper itself. Changing it never touches the
        /// Inventory entity.
        /// </summary>
        public bool isSelected { get; set; }
        public cInvListItem2(Inventory pInventory) { Inventory = pInventory; }
        public long ItemNum { get { return Inventory.ItemNum; } }
        public string Sku { get { return Inventory.Sku; } }
        public string Description { get { return Inventory.Description; } }
        public string Description2 { get { return Inventory.Description2; } }
        public string DepartmentName { get { return Inventory.DepartmentName; } }
        public string CategoryName { get { return Inventory.CategoryName; } }
        public string VendorName { get { return Inventory.VendorName; } }
        /// <summary>
        /// Properties are read live, so each call reflects the entity's current values. Cost goes
        /// through cConvert.ToDecimal because the entity's value is converted before it is handed
        /// out.
        /// </summary>
        public decimal Cost { get { return cConvert.ToDecimal(Inventory.Cost); } }
        public string Size { get { return Inventory.Size; } }
        public string Attribute { get { return Inventory.Attribute; } }
        /// <summary>
        /// The web field id is converted with cConvert.ToInt64Var into a nullable long, which the
        /// list can show as empty.
        /// </summary>
        public long? InvWebFieldId { get { return cConvert.ToInt64Var(Inventory.InvWebFieldId); } }
    }
}
