// Hand-written part of WebShippingMethod: factory.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class WebShippingMethod
    {
        /// <summary>
        /// Sets only the Id and CompanyCode before AddToManager; XmlString is left for the caller.
        /// </summary>
        public static WebShippingMethod Create(PersistenceManager pm)
        {
            WebShippingMethod e = pm.CreateEntity<WebShippingMethod>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.AddToManager();
            return e;
        }
    }
}
