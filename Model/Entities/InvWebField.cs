// Hand-written part of InvWebField: factory, the per-field change flags and the working quantities (not columns).
using IdeaBlade.Persistence;

namespace Model
{
    public partial class InvWebField
    {
        /// <summary>
        /// These change flags are plain auto-properties, not columns. They start false on every
        /// instance and are not saved, and nothing in this class sets or clears them, so the code
        /// that uses them owns their values.
        /// </summary>
        public bool InactiveChanged { get; set; }
        public bool IsFeaturedChanged { get; set; }
        public bool IsPublishedChanged { get; set; }
        public bool IsShipSeperatelyChanged { get; set; }
        public bool ManufacturerChanged { get; set; }
        public bool RequiresRegistrationChanged { get; set; }
        public bool SummaryChanged { get; set; }
        public bool VariantChanged { get; set; }
        public bool WebCategoryIdChanged { get; set; }
        public bool WebColorChanged { get; set; }
        public bool WebDepartmentIdChanged { get; set; }
        public bool WebDescriptionChanged { get; set; }
        public bool WebNameChanged { get; set; }
        public bool WebPriceChanged { get; set; }
        public bool WebSizeChanged { get; set; }
        public bool WebSkuChanged { get; set; }
        /// <summary>
        /// The working quantities are also in-memory only. They start null and are kept apart from
        /// the stored WebQty column.
        /// </summary>
        public long? WebQtyOld { get; set; }
        public long? WebQtyOnOrder { get; set; }
        public long? TempQty { get; set; }

        /// <summary>
        /// Unlike the other factories, it takes CompanyCode from Validation.LoginClientCore at call
        /// time instead of from a parameter. It generates the Id before AddToManager, sets WebSku
        /// to an empty string rather than leaving it null, and sets Inactive to false.
        /// </summary>
        public static InvWebField Create(PersistenceManager pm, long? itemNum)
        {
            InvWebField e = pm.CreateEntity<InvWebField>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.ItemNum = itemNum;
            e.WebSku = "";
            e.Inactive = false;
            e.AddToManager();
            return e;
        }
    }
}
