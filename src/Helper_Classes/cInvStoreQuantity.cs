using System.Collections.Generic;
using System.Data;
using IdeaBlade.Persistence;
using Model;

namespace WebOrderModule.Helper_Classes
{
    public class cInvStoreQuantity
    {
        /// <summary>
        /// UpdateField2 may save the rows created by cQtyUpdate, and that save comes back here;
        /// the flag stops the second pass from sending the same rows again (and again).
        /// </summary>
        private static bool updating = false;

        /// <summary>
        /// Runs before every save: each edited store-quantity row sends its changed fields to the
        /// server (cQtyUpdate.UpdateField2), where they are set on the row by ItemNum and group.
        /// The save itself still writes the row.
        /// </summary>
        public static void UpdateFields(PersistenceManager pPersMgr)
        {
            if (updating) return;
            List<InvStoreQuantity> modified = new List<InvStoreQuantity>();
            modified.AddRange(pPersMgr.GetEntities<InvStoreQuantity>(DataRowState.Modified));
            updating = true;
            try
            {
                foreach (InvStoreQuantity qty in modified)
                {
                    cQtyUpdate.UpdateField2(pPersMgr, qty);
                }
            }
            finally { updating = false; }
        }
    }
}
