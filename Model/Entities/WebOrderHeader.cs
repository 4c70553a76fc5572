// Hand-written part of WebOrderHeader: factory, grid flags (not columns) and the assigned store's name.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class WebOrderHeader
    {
        /// <summary>
        /// Plain auto-properties, not read through GetColumnValue, so they live only on this object
        /// and are never part of the row.
        /// </summary>
        public bool isSelected { get; set; }
        public bool? EnoughStock { get; set; }
        public string StoreAssigned => InvGroup.DisplayName;

        /// <summary>
        /// All defaults are set before AddToManager, so the header joins the manager with its Id,
        /// company and false flags already in place.
        /// </summary>
        public static WebOrderHeader Create(PersistenceManager pm)
        {
            WebOrderHeader e = pm.CreateEntity<WebOrderHeader>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.IsAssigned = false;
            e.IsShipped = false;
            e.ReadyToShip = false;
            e.ShippedVia = "";
            e.AddToManager();
            return e;
        }
    }
}
