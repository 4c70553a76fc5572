// Hand-written part of Barcodes: factory.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class Barcodes
    {
        /// <summary>
        /// Uses the same order as Addresses.Create, generating the id and then registering the row,
        /// but here CompanyCode comes from the companyCode argument and not from the logged-in
        /// client.
        /// </summary>
        public static Barcodes Create(PersistenceManager pm, string barcode, long companyCode, long itemNum)
        {
            Barcodes e = pm.CreateEntity<Barcodes>();
            pm.GenerateId(e, IdEntityColumn);
            e.Barcode = barcode;
            e.CompanyCode = companyCode;
            e.ItemNum = itemNum;
            e.AddToManager();
            return e;
        }
    }
}
