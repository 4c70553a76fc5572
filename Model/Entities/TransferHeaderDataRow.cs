// Generated: columns and relations of entity TransferHeader (table transferheader).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Header of a transfer between two inventory groups; it owns TransferDetail lines and can
    /// point to a company location, an employee, a purchase order header and a web order header.
    /// </summary>
    public abstract class TransferHeaderDataRow : Entity
    {
        protected TransferHeaderDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key is TransferId, the only column built with true; TransferHeader.Create and any key
        /// lookup must use this column, since the table has no Id column.
        /// </summary>
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferHeader), "CompanyCode", typeof(long), false);
        /// <summary>
        /// TransferNum is a string kept apart from the numeric TransferId key;
        /// TransferHeader.Create does not fill it.
        /// </summary>
        public static readonly EntityColumn TransferNumEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferNum", typeof(string), false);
        /// <summary>
        /// StoreNum is a plain string, and CompanyLocation is reached through its own relation
        /// below; nothing in this class ties the two together.
        /// </summary>
        public static readonly EntityColumn StoreNumEntityColumn = new EntityColumn(typeof(TransferHeader), "StoreNum", typeof(string), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TransferHeader), "EmployeeId", typeof(long), false);
        /// <summary>
        /// Two inventory group ids; TransferHeader.Create fills InvGroupId from its invGroupId
        /// argument and DestInvGroupId from destInvGroupId.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(TransferHeader), "InvGroupId", typeof(long), false);
        public static readonly EntityColumn DestInvGroupIdEntityColumn = new EntityColumn(typeof(TransferHeader), "DestInvGroupId", typeof(long), false);
        /// <summary>
        /// CreatedBy is a nullable long next to EmployeeId; Create sets only EmployeeId, so
        /// CreatedBy reads null until assigned.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TransferHeader), "CreatedBy", typeof(long), false);
        /// <summary>
        /// PoHeaderId and WebOrderId are both optional links; a transfer may carry either, both or
        /// neither, each with a matching parent property below.
        /// </summary>
        public static readonly EntityColumn PoHeaderIdEntityColumn = new EntityColumn(typeof(TransferHeader), "PoHeaderId", typeof(long), false);
        public static readonly EntityColumn WebOrderIdEntityColumn = new EntityColumn(typeof(TransferHeader), "WebOrderId", typeof(long), false);
        /// <summary>
        /// TransferDate and ModifyDate are separate columns; Create stamps only TransferDate, using
        /// local time from DateTime.Now.
        /// </summary>
        public static readonly EntityColumn TransferDateEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferDate", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TransferHeader), "ModifyDate", typeof(DateTime), false);
        public long TransferId { get => GetColumnValue<long>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string TransferNum { get => GetColumnValue<string>(TransferNumEntityColumn); set => SetColumnValue(TransferNumEntityColumn, value); }
        public string StoreNum { get => GetColumnValue<string>(StoreNumEntityColumn); set => SetColumnValue(StoreNumEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long? DestInvGroupId { get => GetColumnValue<long?>(DestInvGroupIdEntityColumn); set => SetColumnValue(DestInvGroupIdEntityColumn, value); }
        public long? CreatedBy { get => GetColumnValue<long?>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public long? PoHeaderId { get => GetColumnValue<long?>(PoHeaderIdEntityColumn); set => SetColumnValue(PoHeaderIdEntityColumn, value); }
        public long? WebOrderId { get => GetColumnValue<long?>(WebOrderIdEntityColumn); set => SetColumnValue(WebOrderIdEntityColumn, value); }
        public DateTime? TransferDate { get => GetColumnValue<DateTime?>(TransferDateEntityColumn); set => SetColumnValue(TransferDateEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public CompanyLocation CompanyLocation { get => GetParent<CompanyLocation>(EntityRelations.CompanyLocation_TransferHeader); set => SetParent(EntityRelations.CompanyLocation_TransferHeader, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_TransferHeader); set => SetParent(EntityRelations.Employee_TransferHeader, value); }
        /// <summary>
        /// Two parents of the same type through distinct relations, InvGroup_TransferHeader and
        /// InvGroup_TransferHeader1. EntityRelations fixes which one follows InvGroupId and which
        /// follows DestInvGroupId, so check there before swapping them.
        /// </summary>
        public InvGroup InvGroup { get => GetParent<InvGroup>(EntityRelations.InvGroup_TransferHeader); set => SetParent(EntityRelations.InvGroup_TransferHeader, value); }
        public InvGroup InvGroup_1 { get => GetParent<InvGroup>(EntityRelations.InvGroup_TransferHeader1); set => SetParent(EntityRelations.InvGroup_TransferHeader1, value); }
        /// <summary>
        /// Optional parents; when PoHeaderId or WebOrderId is null, the matching property has no
        /// row to resolve.
        /// </summary>
        public POHeader POHeader { get => GetParent<POHeader>(EntityRelations.POHeader_TransferHeader); set => SetParent(EntityRelations.POHeader_TransferHeader, value); }
        public WebOrderHeader WebOrderHeader { get => GetParent<WebOrderHeader>(EntityRelations.WebOrderHeader_TransferHeader); set => SetParent(EntityRelations.WebOrderHeader_TransferHeader, value); }
        /// <summary>
        /// Detail lines through TransferHeader_TransferDetail, fetched with GetChildren on each
        /// read. Lines join by setting TransferDetail.TransferHeader, not through this read-only
        /// list.
        /// </summary>
        public EntityList<TransferDetail> TransferDetails => GetChildren<TransferDetail>(EntityRelations.TransferHeader_TransferDetail);
    }

    public partial class TransferHeader : TransferHeaderDataRow
    {
        public TransferHeader(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
