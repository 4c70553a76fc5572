// Generated: columns and relations of entity Barcodes (table barcodes).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one barcodes row, pairing a barcode text with an item number within a
    /// company.
    /// </summary>
    public abstract class BarcodesDataRow : Entity
    {
        protected BarcodesDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column built with true last, and it is the one Barcodes.Create fills
        /// through GenerateId.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Barcodes), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Barcodes), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(Barcodes), "Barcode", typeof(string), false);
        /// <summary>
        /// ItemNum is exposed as long?, while Barcodes.Create always sets it from a non-null long
        /// argument.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(Barcodes), "ItemNum", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Barcodes), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Navigates to the parent Inventory through the Inventory_Barcodes relation; setting it
        /// calls SetParent instead of writing a column value.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_Barcodes); set => SetParent(EntityRelations.Inventory_Barcodes, value); }
    }

    public partial class Barcodes : BarcodesDataRow
    {
        /// <summary>
        /// This is the constructor the persistence layer uses; Barcodes.Create gets its instances
        /// through pm.CreateEntity instead.
        /// </summary>
        public Barcodes(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
