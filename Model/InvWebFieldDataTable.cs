// The InvWebField cache table type; src derives from it to read the InvWebField table mapping.
using IdeaBlade.Persistence;

namespace Model
{
    public class InvWebFieldDataTable : EntityTable
    {
        public InvWebFieldDataTable() : base(typeof(InvWebField)) { }
    }
}
