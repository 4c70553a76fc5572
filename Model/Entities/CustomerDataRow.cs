// Generated: columns and relations of entity Customer (table customer).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one customer row, keyed by a text CustomerCode.
    /// </summary>
    public abstract class CustomerDataRow : Entity
    {
        protected CustomerDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// CustomerCode is the only column built with true last, so the key is a string and is not
        /// produced by GenerateId.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Customer), "CustomerCode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Customer), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Customer), "Name", typeof(string), false);
        /// <summary>
        /// Address1 keeps address text directly on the customer, apart from AddressId; nothing in
        /// this class keeps the two in step.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(Customer), "Address1", typeof(string), false);
        /// <summary>
        /// AddressId is exposed as long?, so the link value can be null; Addresses.Create is what
        /// produces the AddressId values of Addresses rows.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Customer), "AddressId", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Customer), "ModifyDate", typeof(DateTime), false);
        public string CustomerCode { get => GetColumnValue<string>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public long? AddressId { get => GetColumnValue<long?>(AddressIdEntityColumn); set => SetColumnValue(AddressIdEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Gets the parent Addresses row through the Addresses_Customer relation; that row's Zip
        /// property then goes one step further, to ZipCodes.
        /// </summary>
        public Addresses Addresses { get => GetParent<Addresses>(EntityRelations.Addresses_Customer); set => SetParent(EntityRelations.Addresses_Customer, value); }
    }

    public partial class Customer : CustomerDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer with a DataRowBuilder.
        /// </summary>
        public Customer(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
