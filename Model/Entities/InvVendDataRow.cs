// Generated: columns and relations of entity InvVend (table invvend).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the columns of an InvVend row. Each row pairs one inventory item
    /// (ItemNum) with one vendor (VendorCode) and exposes both as parents.
    /// </summary>
    public abstract class InvVendDataRow : Entity
    {
        protected InvVendDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column, and the only descriptor here whose last argument is true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvVend), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvVend), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvVend), "ItemNum", typeof(long), false);
        /// <summary>
        /// VendorCode is a string, while ItemNum is a long. Both are read back as nullable values.
        /// </summary>
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(InvVend), "VendorCode", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvVend), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Id is read as a non-nullable long. Every other value column is read through a nullable
        /// type.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public string VendorCode { get => GetColumnValue<string>(VendorCodeEntityColumn); set => SetColumnValue(VendorCodeEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Both parents are found through relations named in EntityRelations. Setting either one
        /// goes through SetParent rather than writing the id column.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_InvVend); set => SetParent(EntityRelations.Inventory_InvVend, value); }
        public Vendor Vendor { get => GetParent<Vendor>(EntityRelations.Vendor_InvVend); set => SetParent(EntityRelations.Vendor_InvVend, value); }
    }

    public partial class InvVend : InvVendDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvVendDataRow to Entity.
        /// </summary>
        public InvVend(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
