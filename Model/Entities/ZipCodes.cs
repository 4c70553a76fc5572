// Hand-written part of ZipCodes: factory.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class ZipCodes
    {
        /// <summary>
        /// Every call makes a new row with a fresh Id, so calling it twice with zip "02134" gives
        /// two rows. Arguments are stored as given, null included.
        /// </summary>
        public static ZipCodes Create(PersistenceManager pm, string city, string state, string zip)
        {
            ZipCodes e = pm.CreateEntity<ZipCodes>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.City = city;
            e.State = state;
            e.Zip = zip;
            e.AddToManager();
            return e;
        }
    }
}
