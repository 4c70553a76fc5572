using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Pass-through SQL: the rows of a SELECT as dynamic entities, columns in SELECT-list order.
    /// </summary>
    public class cDynamicEntity
    {
        /// <summary>
        /// The dynamic type is named after the query and takes its columns from the result.
        /// </summary>
        public static EntityList<DynamicEntity> GetEntities(PersistenceManager pPersMgr, string queryName, string sql)
        {
            return GetEntities(pPersMgr, DynamicEntityTypeBuilder.CreateType(queryName, "Default"), sql);
        }

        public static EntityList<DynamicEntity> GetEntities(PersistenceManager pPersMgr, Type dynamicType, string sql)
        {
            EntityList<DynamicEntity> result = new EntityList<DynamicEntity>();
            result.ReplaceRange(pPersMgr.GetEntities<DynamicEntity>(new PassthruRdbQuery(dynamicType, sql)));
            return result;
        }
    }

    public class cItemArray
    {
        /// <summary>
        /// The value of the row's column at that position of the SELECT list.
        /// </summary>
        public static object getItem(DynamicEntity pEntity, int column)
        {
            return pEntity[column];
        }
    }
}
