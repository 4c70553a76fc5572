using WebOrderModule.Common;

namespace WebOrderModule.ModelHelpers
{
    public class cCustomer
    {
        /// <summary>
        /// Queues the changed columns of every modified Customer row of the main manager as SQL
        /// (see cSqlBuilder.SqlSaveModified); added rows are left to the normal save.
        /// </summary>
        public static void SqlSave()
        {
            cSqlBuilder.SqlSaveModified<Model.Customer>(xMainForm.getPersMgr);
        }
    }
}
