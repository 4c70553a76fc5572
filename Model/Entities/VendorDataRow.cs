// Generated: columns and relations of entity Vendor (table vendor).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Vendor row keyed by a string code; ReceivingHeader rows refer to it through VendorCode and
    /// the Vendor_ReceivingHeader relation.
    /// </summary>
    public abstract class VendorDataRow : Entity
    {
        protected VendorDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key is the string VendorCode, the only column built with true, so a code like 007 keeps
        /// its leading zeros and is matched as text rather than as a number.
        /// </summary>
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(Vendor), "VendorCode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Vendor), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Vendor), "Name", typeof(string), false);
        /// <summary>
        /// AddressId is a nullable long paired with the Addresses parent below; a vendor with no
        /// address reads null here.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Vendor), "AddressId", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Vendor), "ModifyDate", typeof(DateTime), false);
        public string VendorCode { get => GetColumnValue<string>(VendorCodeEntityColumn); set => SetColumnValue(VendorCodeEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public long? AddressId { get => GetColumnValue<long?>(AddressIdEntityColumn); set => SetColumnValue(AddressIdEntityColumn, value); }
        /// <summary>
        /// ModifyDate reads null when unset; nothing in this class stamps it.
        /// </summary>
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public Addresses Addresses { get => GetParent<Addresses>(EntityRelations.Addresses_Vendor); set => SetParent(EntityRelations.Addresses_Vendor, value); }
        /// <summary>
        /// Inventory items from this vendor, fetched with GetChildren on each read through
        /// Vendor_Inventory; there is no setter, so items change from their own side.
        /// </summary>
        public EntityList<Inventory> Inventories => GetChildren<Inventory>(EntityRelations.Vendor_Inventory);
    }

    public partial class Vendor : VendorDataRow
    {
        public Vendor(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
