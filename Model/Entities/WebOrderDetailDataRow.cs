// Generated: columns and relations of entity WebOrderDetail (table weborderdetail).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Holds no data of its own: every property below reads or writes the entity's row through a
    /// static EntityColumn descriptor or an EntityRelations object, so a value set here is the
    /// row's value and there is no second copy to keep in step. The class is abstract, and the
    /// descriptors name typeof(WebOrderDetail), the concrete class.
    /// </summary>
    public abstract class WebOrderDetailDataRow : Entity
    {
        /// <summary>
        /// Protected, so the DataRowBuilder reaches Entity only through a subclass such as
        /// WebOrderDetail.
        /// </summary>
        protected WebOrderDetailDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only Id passes true as the last EntityColumn argument, and only Id is exposed as a
        /// non-nullable long. All other columns pass false and are read as nullable or reference
        /// types.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebOrderDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebOrderDetail), "CompanyCode", typeof(long), false);
        /// <summary>
        /// Stored as a plain number. The WebOrderHeader property navigates through the
        /// WebOrderHeader_WebOrderDetail relation rather than reading this column directly.
        /// </summary>
        public static readonly EntityColumn WebOrderHeaderIdEntityColumn = new EntityColumn(typeof(WebOrderDetail), "WebOrderHeaderId", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ItemNum", typeof(long), false);
        public static readonly EntityColumn InvWebFieldIdEntityColumn = new EntityColumn(typeof(WebOrderDetail), "InvWebFieldId", typeof(long), false);
        /// <summary>
        /// ProductId, ProductSku and ShoppingCartRecId are strings, so they compare and sort as
        /// text: "100" orders before "99".
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ProductId", typeof(string), false);
        public static readonly EntityColumn ProductSkuEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ProductSku", typeof(string), false);
        public static readonly EntityColumn WebNameEntityColumn = new EntityColumn(typeof(WebOrderDetail), "WebName", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(WebOrderDetail), "Description", typeof(string), false);
        public static readonly EntityColumn ChosenColorEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ChosenColor", typeof(string), false);
        public static readonly EntityColumn ChosenSizeEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ChosenSize", typeof(string), false);
        public static readonly EntityColumn KitGroupNameEntityColumn = new EntityColumn(typeof(WebOrderDetail), "KitGroupName", typeof(string), false);
        public static readonly EntityColumn KitProductNameEntityColumn = new EntityColumn(typeof(WebOrderDetail), "KitProductName", typeof(string), false);
        public static readonly EntityColumn ShoppingCartRecIdEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ShoppingCartRecId", typeof(string), false);
        /// <summary>
        /// Price, Quantity, ShippedQty and ExtPrice are separate columns, and nothing in this class
        /// derives one from another. With Price 5 and Quantity 2, changing Quantity to 3 leaves
        /// ExtPrice at whatever it held, and ShippedQty is not limited to Quantity.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(WebOrderDetail), "Price", typeof(decimal), false);
        /// <summary>
        /// Declared decimal, so fractional quantities such as 1.5 can be stored.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(WebOrderDetail), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn ShippedQtyEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ShippedQty", typeof(decimal), false);
        public static readonly EntityColumn ExtPriceEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ExtPrice", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(WebOrderDetail), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Each accessor goes through GetColumnValue and SetColumnValue with its descriptor.
        /// Renaming a property therefore does not change the column; the name string in the
        /// descriptor does.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// From here on the descriptors declare non-nullable types (long, decimal, DateTime), but
        /// the properties are nullable. A caller must handle null, for instance a Quantity that
        /// holds no value.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? WebOrderHeaderId { get => GetColumnValue<long?>(WebOrderHeaderIdEntityColumn); set => SetColumnValue(WebOrderHeaderIdEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public long? InvWebFieldId { get => GetColumnValue<long?>(InvWebFieldIdEntityColumn); set => SetColumnValue(InvWebFieldIdEntityColumn, value); }
        public string ProductId { get => GetColumnValue<string>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string ProductSku { get => GetColumnValue<string>(ProductSkuEntityColumn); set => SetColumnValue(ProductSkuEntityColumn, value); }
        public string WebName { get => GetColumnValue<string>(WebNameEntityColumn); set => SetColumnValue(WebNameEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string ChosenColor { get => GetColumnValue<string>(ChosenColorEntityColumn); set => SetColumnValue(ChosenColorEntityColumn, value); }
        public string ChosenSize { get => GetColumnValue<string>(ChosenSizeEntityColumn); set => SetColumnValue(ChosenSizeEntityColumn, value); }
        public string KitGroupName { get => GetColumnValue<string>(KitGroupNameEntityColumn); set => SetColumnValue(KitGroupNameEntityColumn, value); }
        public string KitProductName { get => GetColumnValue<string>(KitProductNameEntityColumn); set => SetColumnValue(KitProductNameEntityColumn, value); }
        public string ShoppingCartRecId { get => GetColumnValue<string>(ShoppingCartRecIdEntityColumn); set => SetColumnValue(ShoppingCartRecIdEntityColumn, value); }
        public decimal? Price { get => GetColumnValue<decimal?>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal? ShippedQty { get => GetColumnValue<decimal?>(ShippedQtyEntityColumn); set => SetColumnValue(ShippedQtyEntityColumn, value); }
        public decimal? ExtPrice { get => GetColumnValue<decimal?>(ExtPriceEntityColumn); set => SetColumnValue(ExtPriceEntityColumn, value); }
        /// <summary>
        /// No setter in this class updates ModifyDate when another column changes; it holds only
        /// what is written to it.
        /// </summary>
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// The setter and WebOrderHeader.WebOrderDetails use the same relation object, so this is
        /// the child side of that header's detail list.
        /// </summary>
        public WebOrderHeader WebOrderHeader { get => GetParent<WebOrderHeader>(EntityRelations.WebOrderHeader_WebOrderDetail); set => SetParent(EntityRelations.WebOrderHeader_WebOrderDetail, value); }
        /// <summary>
        /// Reached only through the Inventory_WebOrderDetail relation, which decides how the two
        /// rows are linked.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_WebOrderDetail); set => SetParent(EntityRelations.Inventory_WebOrderDetail, value); }
        /// <summary>
        /// Parent over the InvWebField_WebOrderDetail relation. InvWebFieldId above is the stored
        /// number, while this property returns the whole InvWebField entity.
        /// </summary>
        public InvWebField InvWebField { get => GetParent<InvWebField>(EntityRelations.InvWebField_WebOrderDetail); set => SetParent(EntityRelations.InvWebField_WebOrderDetail, value); }
    }

    public partial class WebOrderDetail : WebOrderDetailDataRow
    {
        /// <summary>
        /// Public constructor taking the DataRowBuilder; this part of WebOrderDetail adds nothing
        /// else.
        /// </summary>
        public WebOrderDetail(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
