// Hand-written part of InvWebPriceLevel: factory and change flags (not columns).
using IdeaBlade.Persistence;

namespace Model
{
    public partial class InvWebPriceLevel
    {
        /// <summary>
        /// The change flags are in-memory only and start false. PriceLevelChanged is a bool?, so it
        /// starts null, a third state distinct from false that readers must handle.
        /// </summary>
        public bool NameChanged { get; set; }
        public bool PriceChanged { get; set; }
        public bool? PriceLevelChanged { get; set; }

        /// <summary>
        /// Sets only the generated Id, CompanyCode, InvWebFieldId, Name and Deleted (false) before
        /// AddToManager. PriceLevel, Price, WebId and WebGUID stay as the new row holds them.
        /// </summary>
        public static InvWebPriceLevel Create(PersistenceManager pm, long? companyCode, long invWebFieldId, string name)
        {
            InvWebPriceLevel e = pm.CreateEntity<InvWebPriceLevel>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.InvWebFieldId = invWebFieldId;
            e.Name = name;
            e.Deleted = false;
            e.AddToManager();
            return e;
        }
    }
}
