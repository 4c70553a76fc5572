// Payloads of the store-quantity server methods (InvStoreQuantity.UpdateQty / UpdateField2).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Model
{
    [Serializable]
    public class RealTimeInvQtyUpdate
    {
        public long CompanyCode { get; set; }
        public RealTimeQtyUpdate[] QtyUpdate { get; set; }
        public RealTimeQtyFieldSet[] FieldSet { get; set; }
    }

    /// <summary>One quantity change: ValueChange is added to the on-hand quantity of the item in the store group.</summary>
    [Serializable]
    public class RealTimeQtyUpdate
    {
        public string DocNumFull { get; set; }
        public long InvGroupId { get; set; }
        public long ItemNum { get; set; }
        public long LocationId { get; set; }
        public long ModifiedBy { get; set; }
        public string ProgramName { get; set; }
        public string Source { get; set; }
        public long ValueChange { get; set; }
    }

    /// <summary>One field set: the "@pFieldChanges" parameter holds the "Name = value, " list for the item's row in the store group.</summary>
    [Serializable]
    public class RealTimeQtyFieldSet
    {
        public string DocNumFull { get; set; }
        public string FieldName { get; set; }
        public long InvGroupId { get; set; }
        public long ItemNum { get; set; }
        public long LocationId { get; set; }
        public long ModifiedBy { get; set; }
        public string ProgramName { get; set; }
        public string Source { get; set; }
        public string StoredProcName { get; set; }
        public string ValueNew { get; set; }
        public List<SqlParameter> sqlParameters { get; set; }
    }
}
