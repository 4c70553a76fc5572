// Hand-written part of Api2CartCred: factory (an id of 0 asks for a new temporary id).
using IdeaBlade.Persistence;

namespace Model
{
    public partial class Api2CartCred
    {
        public static Api2CartCred Create(PersistenceManager pm, long id)
        {
            Api2CartCred e = pm.CreateEntity<Api2CartCred>();
            if (id == 0) pm.GenerateId(e, IdEntityColumn); else e.Id = id;
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.Inactive = false;
            e.AddToManager();
            return e;
        }
    }
}
