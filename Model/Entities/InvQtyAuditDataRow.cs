// Generated: columns and relations of entity InvQtyAudit (table invqtyaudit).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the column descriptors and typed accessors of an InvQtyAudit row.
    /// The concrete partial class InvQtyAudit below derives from it, so hand-written members can go
    /// in other parts of InvQtyAudit without touching this one.
    /// </summary>
    public abstract class InvQtyAuditDataRow : Entity
    {
        /// <summary>
        /// Protected because only the derived InvQtyAudit constructor calls it, passing on the
        /// builder it receives.
        /// </summary>
        protected InvQtyAuditDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column, and the only descriptor here whose last argument is true. Its property reads
        /// it as a non-nullable long, while every other value column is read through a nullable
        /// type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvQtyAudit), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn InvStoreQuantityIdEntityColumn = new EntityColumn(typeof(InvQtyAudit), "InvStoreQuantityId", typeof(long), false);
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(InvQtyAudit), "ModifiedBy", typeof(long), false);
        /// <summary>
        /// QtyChange is a decimal rather than a long, so a change of part of a unit fits. Nothing
        /// here checks its sign or size.
        /// </summary>
        public static readonly EntityColumn QtyChangeEntityColumn = new EntityColumn(typeof(InvQtyAudit), "QtyChange", typeof(decimal), false);
        public static readonly EntityColumn SourceEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Source", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvQtyAudit), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvStoreQuantityId { get => GetColumnValue<long?>(InvStoreQuantityIdEntityColumn); set => SetColumnValue(InvStoreQuantityIdEntityColumn, value); }
        /// <summary>
        /// ModifiedBy is a plain id column. Which column the Employee relation below follows is set
        /// by EntityRelations.Employee_InvQtyAudit, not here.
        /// </summary>
        public long? ModifiedBy { get => GetColumnValue<long?>(ModifiedByEntityColumn); set => SetColumnValue(ModifiedByEntityColumn, value); }
        public decimal? QtyChange { get => GetColumnValue<decimal?>(QtyChangeEntityColumn); set => SetColumnValue(QtyChangeEntityColumn, value); }
        public string Source { get => GetColumnValue<string>(SourceEntityColumn); set => SetColumnValue(SourceEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// The getter looks up the parent through the named relation, and the setter links a new
        /// parent through SetParent instead of writing an id column directly.
        /// </summary>
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_InvQtyAudit); set => SetParent(EntityRelations.Employee_InvQtyAudit, value); }
    }

    public partial class InvQtyAudit : InvQtyAuditDataRow
    {
        public InvQtyAudit(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
