// Hand-written part of SubCategory: factory.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class SubCategory
    {
        /// <summary>
        /// Builds a subcategory for the given company. The id is generated before the entity is
        /// added to the manager, and CategoryCode is not set here.
        /// </summary>
        public static SubCategory Create(PersistenceManager pm, string description, long companyCode)
        {
            SubCategory e = pm.CreateEntity<SubCategory>();
            pm.GenerateId(e, IdEntityColumn);
            e.Description = description;
            e.CompanyCode = companyCode;
            e.AddToManager();
            return e;
        }
    }
}
