// Generated: columns and relations of entity TimeClock (table timeclock).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Clock-in and clock-out record for one employee at one company location.
    /// </summary>
    public abstract class TimeClockDataRow : Entity
    {
        protected TimeClockDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only column built with true, exposed as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TimeClock), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TimeClock), "CompanyCode", typeof(long), false);
        /// <summary>
        /// EmployeeId and LocationId sit beside the Employee and CompanyLocation parent properties
        /// below; both are nullable and read null when unset.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TimeClock), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(TimeClock), "LocationId", typeof(long), false);
        /// <summary>
        /// ClockIn and ClockOut are separate nullable DateTime columns. A record can hold a ClockIn
        /// while ClockOut is still null, and nothing here checks that ClockOut comes after ClockIn.
        /// </summary>
        public static readonly EntityColumn ClockInEntityColumn = new EntityColumn(typeof(TimeClock), "ClockIn", typeof(DateTime), false);
        public static readonly EntityColumn ClockOutEntityColumn = new EntityColumn(typeof(TimeClock), "ClockOut", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TimeClock), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? LocationId { get => GetColumnValue<long?>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        /// <summary>
        /// Elapsed time is not stored; a caller computes it, for example ClockOut 17:30 minus
        /// ClockIn 09:00 gives 8:30. The caller must handle either side being null, since
        /// subtracting DateTime? values with a null yields null.
        /// </summary>
        public DateTime? ClockIn { get => GetColumnValue<DateTime?>(ClockInEntityColumn); set => SetColumnValue(ClockInEntityColumn, value); }
        public DateTime? ClockOut { get => GetColumnValue<DateTime?>(ClockOutEntityColumn); set => SetColumnValue(ClockOutEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Both parents resolve through named relations in EntityRelations; setting them goes
        /// through SetParent.
        /// </summary>
        public CompanyLocation CompanyLocation { get => GetParent<CompanyLocation>(EntityRelations.CompanyLocation_TimeClock); set => SetParent(EntityRelations.CompanyLocation_TimeClock, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_TimeClock); set => SetParent(EntityRelations.Employee_TimeClock, value); }
    }

    public partial class TimeClock : TimeClockDataRow
    {
        public TimeClock(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
