// Hand-written part of InvWebMapping: factory.
using IdeaBlade.Persistence;

namespace Model
{
    public partial class InvWebMapping
    {
        /// <summary>
        /// Generates the Id before AddToManager and links the mapping to its parent only through
        /// the given InvWebFieldId. It stores the web ids, mapping type and name as passed and
        /// starts Deleted at false. companyCode and webId may be null.
        /// </summary>
        public static InvWebMapping Create(PersistenceManager pm, long? companyCode, long invWebFieldId, long? webId, string webGuid, string mappingType, string name)
        {
            InvWebMapping e = pm.CreateEntity<InvWebMapping>();
            pm.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.InvWebFieldId = invWebFieldId;
            e.WebId = webId;
            e.WebGUID = webGuid;
            e.MappingType = mappingType;
            e.Name = name;
            e.Deleted = false;
            e.AddToManager();
            return e;
        }
    }
}
