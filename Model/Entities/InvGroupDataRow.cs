// Generated: columns and relations of entity InvGroup (table invgroup).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one invgroup row: a named inventory group for a company, with a
    /// web-inventory flag, Api2Cart text data, a postal address and two child lists.
    /// </summary>
    public abstract class InvGroupDataRow : Entity
    {
        protected InvGroupDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// InvGroupId is the only column built with true last.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), "InvGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvGroup), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "DisplayName", typeof(string), false);
        /// <summary>
        /// IsWebInventory is bool?, so it can read true, false or null.
        /// </summary>
        public static readonly EntityColumn IsWebInventoryEntityColumn = new EntityColumn(typeof(InvGroup), "IsWebInventory", typeof(bool), false);
        /// <summary>
        /// Api2CartData is a single string column, and any structure inside it is not interpreted
        /// in this class.
        /// </summary>
        public static readonly EntityColumn Api2CartDataEntityColumn = new EntityColumn(typeof(InvGroup), "Api2CartData", typeof(string), false);
        /// <summary>
        /// Address1, City, State and Zip are held as text on the group itself, unlike Addresses,
        /// which reaches its zip through ZipId and the ZipCodes parent.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(InvGroup), "Address1", typeof(string), false);
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(InvGroup), "City", typeof(string), false);
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(InvGroup), "State", typeof(string), false);
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(InvGroup), "Zip", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvGroup), "ModifyDate", typeof(DateTime), false);
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        public bool? IsWebInventory { get => GetColumnValue<bool?>(IsWebInventoryEntityColumn); set => SetColumnValue(IsWebInventoryEntityColumn, value); }
        public string Api2CartData { get => GetColumnValue<string>(Api2CartDataEntityColumn); set => SetColumnValue(Api2CartDataEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// These are the children of InvGroup_CompanyLocation, the same relation
        /// CompanyLocation.InvGroup navigates from the child side; the list is read-only and is
        /// fetched through GetChildren on each read.
        /// </summary>
        public EntityList<CompanyLocation> CompanyLocations => GetChildren<CompanyLocation>(EntityRelations.InvGroup_CompanyLocation);
        /// <summary>
        /// This is a second read-only child list, of InvStoreQuantity rows, through
        /// InvGroup_InvStoreQuantity.
        /// </summary>
        public EntityList<InvStoreQuantity> InvStoreQuantities => GetChildren<InvStoreQuantity>(EntityRelations.InvGroup_InvStoreQuantity);
    }

    public partial class InvGroup : InvGroupDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer.
        /// </summary>
        public InvGroup(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
