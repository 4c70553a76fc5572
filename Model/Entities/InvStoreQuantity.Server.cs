// Server methods of InvStoreQuantity: apply queued quantity changes and field sets to the database.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using IdeaBlade.Persistence;
using Npgsql;

namespace Model
{
    public partial class InvStoreQuantity
    {
        /// <summary>
        /// Adds each RealTimeQtyUpdate.ValueChange to the on-hand quantity of the item in the store group
        /// (a missing row is created for the update's location) and records it in InvQtyAudit.
        /// Returns "Success", or the database's message when it fails (nothing is applied then).
        /// </summary>
        public static object UpdateQty(IPrincipal principal, PersistenceManager pm, params object[] args)
        {
            RealTimeInvQtyUpdate upd = (RealTimeInvQtyUpdate)args[0];
            try
            {
                using (NpgsqlConnection cn = Db.Open(pm))
                using (NpgsqlTransaction tx = cn.BeginTransaction())
                {
                    foreach (RealTimeQtyUpdate q in upd.QtyUpdate ?? new RealTimeQtyUpdate[0])
                    {
                        object id = Db.Command(cn,
                            "UPDATE invstorequantity SET locationohqty = coalesce(locationohqty, 0) + @v " +
                            "WHERE companycode = @c AND itemnum = @i AND invgroupid = @g RETURNING id",
                            "v", q.ValueChange, "c", upd.CompanyCode, "i", q.ItemNum, "g", q.InvGroupId).ExecuteScalar();
                        if (id == null)
                            id = Db.Command(cn,
                                "INSERT INTO invstorequantity (companycode, itemnum, invgroupid, locationid, locationohqty) " +
                                "VALUES (@c, @i, @g, @l, @v) RETURNING id",
                                "c", upd.CompanyCode, "i", q.ItemNum, "g", q.InvGroupId, "l", q.LocationId, "v", q.ValueChange).ExecuteScalar();
                        Db.Command(cn,
                            "INSERT INTO invqtyaudit (companycode, invstorequantityid, modifiedby, qtychange, source) " +
                            "VALUES (@c, @id, (SELECT employeeid FROM employee WHERE employeeid = @m), @v, @s)",
                            "c", upd.CompanyCode, "id", id, "m", q.ModifiedBy, "v", q.ValueChange, "s", q.Source).ExecuteNonQuery();
                    }
                    tx.Commit();
                }
                return "Success";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Applies each RealTimeQtyFieldSet: its "@pFieldChanges" list ("Name = value, ", SQL text built by the
        /// program) becomes the SET list of an UPDATE of the item's row in the store group.
        /// Returns "Success", or the database's message when it fails (nothing is applied then).
        /// </summary>
        public static object UpdateField2(IPrincipal principal, PersistenceManager pm, params object[] args)
        {
            RealTimeInvQtyUpdate upd = (RealTimeInvQtyUpdate)args[0];
            try
            {
                using (NpgsqlConnection cn = Db.Open(pm))
                using (NpgsqlTransaction tx = cn.BeginTransaction())
                {
                    foreach (RealTimeQtyFieldSet f in upd.FieldSet ?? new RealTimeQtyFieldSet[0])
                    {
                        SqlParameter changes = f.sqlParameters?.FirstOrDefault(p => p.ParameterName == "@pFieldChanges");
                        string set = Convert.ToString(changes?.Value).Trim().TrimEnd(',').Trim();
                        if (set == "") continue;
                        Db.Command(cn, "UPDATE invstorequantity SET " + set + " WHERE companycode = @c AND itemnum = @i AND invgroupid = @g",
                            "c", upd.CompanyCode, "i", f.ItemNum, "g", f.InvGroupId).ExecuteNonQuery();
                    }
                    tx.Commit();
                }
                return "Success";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
