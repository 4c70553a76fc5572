using WebOrderModule.Common;

namespace WebOrderModule.ModelHelpers
{
    public class cPODetail
    {
        /// <summary>
        /// Queues the changed columns of every modified PODetail row of the main manager as SQL
        /// (see cSqlBuilder.SqlSaveModified); added rows are left to the normal save.
        /// </summary>
        public static void SqlSave()
        {
            cSqlBuilder.SqlSaveModified<Model.PODetail>(xMainForm.getPersMgr);
        }
    }
}
