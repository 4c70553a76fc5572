// Hand-written part of Addresses: factory and the zip code text.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class Addresses
    {
        /// <summary>
        /// Reads the text from the ZipCodes parent row, so the value follows ZipId instead of being
        /// stored on the address.
        /// </summary>
        public string Zip => ZipCodes.Zip;

        /// <summary>
        /// Gets its id before AddToManager is called, and takes CompanyCode from the logged-in
        /// client rather than from a parameter.
        /// </summary>
        public static Addresses Create(PersistenceManager pm, string address1, string address2, long zipId)
        {
            Addresses e = pm.CreateEntity<Addresses>();
            pm.GenerateId(e, AddressIdEntityColumn);
            e.CompanyCode = Validation.LoginClientCore.CompanyCode;
            e.Address1 = address1;
            e.Address2 = address2;
            e.ZipId = zipId;
            e.AddToManager();
            return e;
        }
    }
}
