// Generated: columns and relations of entity Addresses (table addresses).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one addresses row: each static EntityColumn names a column, and each
    /// property reads or writes it through GetColumnValue and SetColumnValue on the Entity base.
    /// </summary>
    public abstract class AddressesDataRow : Entity
    {
        protected AddressesDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only this id column passes true as the last argument; Addresses.Create fills it with
        /// GenerateId before the row is added to the manager.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Addresses), "AddressId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Addresses), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(Addresses), "Address1", typeof(string), false);
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(Addresses), "Address2", typeof(string), false);
        public static readonly EntityColumn ZipIdEntityColumn = new EntityColumn(typeof(Addresses), "ZipId", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Addresses), "ModifyDate", typeof(DateTime), false);
        public long AddressId { get => GetColumnValue<long>(AddressIdEntityColumn); set => SetColumnValue(AddressIdEntityColumn, value); }
        /// <summary>
        /// Declared with typeof(long) but exposed as long?, so the property can carry null as well
        /// as a company code.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public long? ZipId { get => GetColumnValue<long?>(ZipIdEntityColumn); set => SetColumnValue(ZipIdEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Resolved through the ZipCodes_Addresses relation, and assigning it goes through
        /// SetParent; Addresses.Zip dereferences this parent directly.
        /// </summary>
        public ZipCodes ZipCodes { get => GetParent<ZipCodes>(EntityRelations.ZipCodes_Addresses); set => SetParent(EntityRelations.ZipCodes_Addresses, value); }
    }

    public partial class Addresses : AddressesDataRow
    {
        /// <summary>
        /// The persistence layer supplies the DataRowBuilder; Addresses.Create gets its instances
        /// through pm.CreateEntity instead of calling this itself.
        /// </summary>
        public Addresses(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
