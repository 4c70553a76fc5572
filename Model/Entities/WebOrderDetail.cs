// Hand-written part of WebOrderDetail: factory, on-hand quantity (not a column) and the order/item texts of the sales report.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class WebOrderDetail
    {
        /// <summary>
        /// Starts null on every instance and holds only what a caller assigns.
        /// </summary>
        public long? QtyOnHand { get; set; }
        /// <summary>
        /// These texts read through WebOrderHeader and Inventory on each access with no null check,
        /// so both parents must resolve.
        /// </summary>
        public string WebOrderNumber => WebOrderHeader.OrderNumber;
        public string CustomerName => WebOrderHeader.CustomerName;
        public string CustomerEmail => WebOrderHeader.CustomerEmail;
        /// <summary>
        /// Joins WebCustomerId and CustomerName with one space: 42 and "X" give "42 X", and a null
        /// CustomerName gives "42 ".
        /// </summary>
        public string CustomerIdName => WebOrderHeader.WebCustomerId + " " + WebOrderHeader.CustomerName;
        /// <summary>
        /// Two hops: the header's Employee must also resolve before UserName is read.
        /// </summary>
        public string EmployeeUsername => WebOrderHeader.Employee.UserName;
        public string ItemSku => Inventory.Sku;
        public string ItemDescription => Inventory.Description;
        public string ItemDescription2 => Inventory.Description2;
        public string ItemAttribute => Inventory.Attribute;
        public string ItemSize => Inventory.Size;
        public string ItemCategory => Inventory.CategoryName;
        public string ItemDepartment => Inventory.DepartmentName;

        /// <summary>
        /// Unlike the other factories, takes the company code from the static
        /// Validation.LoginClientCore.CompanyCode rather than from a parameter; itemNum may be null
        /// and is stored as given.
        /// </summary>
        public static WebOrderDetail Create(PersistenceManager pm, long webOrderHeaderId, long? itemNum)
        {
            WebOrderDetail e = pm.CreateEntity<WebOrderDetail>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.WebOrderHeaderId = webOrderHeaderId;
            e.ItemNum = itemNum;
            e.AddToManager();
            return e;
        }
    }
}
