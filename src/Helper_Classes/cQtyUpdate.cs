/*
 * Keeps store inventory quantity changes flowing to a server. Callers enqueue work through the
 * UpdateQty overloads (quantity deltas) and UpdateField2 (changed column values). Each of these
 * then calls SendQtyUpdates, which is a no-op unless the company is online. While online, it moves
 * pending items into static holding lists and ships them in batches of up to sendListLimit through
 * PersistenceManager.InvokeServerMethod. A batch leaves its holding list only when the server
 * answers exactly "Success". WriteQtyUpdateToFile and ReadQtyUpdateFromFile persist the quantity
 * queue through cQtyXml so unsent deltas can be reloaded later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using IdeaBlade.Persistence;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Fixed labels stored in the Source field of a quantity update; the first two UpdateQty
    /// overloads always stamp PhysCount, while the third passes whatever string the caller
    /// supplies.
    /// </summary>
    public class cQtyUpdateSource
    {
        public const string Receipt = "POS Sales";
        public const string ReceiptVoid = "POS Sales Void";
        public const string ReceiptReturn = "POS Return";
        public const string PhysCount = "POS Phys Count";
        public const string PhysCount_HO = "HO Phys Count";
        public const string Receiving = "POS Receiving";
        public const string ReceiveMisc = "POS Receive Misc";
        public const string TransferShip = "POS Transfer Ship";
        public const string TransferReceive = "POS Transfer Receive";
        public const string TransferCancel = "POS Transfer Cancel";
        public const string SalesOrder = "POS Sales Order";
        public const string WebOrderDetails = "Web Order Details";
        public const string ServiceOrder = "POS Service Order";
    }
    /// <summary>
    /// All state is static, so every caller in the process shares the same pending queues and
    /// holding lists.
    /// </summary>
    public class cQtyUpdate
    {
        private const string programName = "WebOrder";
        /// <summary>
        /// Batch size: a holding list is sent as soon as it reaches this many items, so with 7
        /// queued updates one call sends 5 and then the remaining 2.
        /// </summary>
        private static int sendListLimit = 5;
        /// <summary>
        /// Entities awaiting a save; while this list is non-empty, SendQtyUpdates saves it instead
        /// of sending queued quantity deltas.
        /// </summary>
        public static EntityList<InvStoreQuantity> createdInvStoreQty;

        #region Qty Live Update

        /// <summary>
        /// Pending queues (the public lists) are filled by callers; the private Temp lists hold
        /// items taken from a queue that have not yet been acknowledged by the server.
        /// </summary>
        public static List<RealTimeQtyUpdate> qtyDefectList;//send defect list
        private static List<RealTimeQtyUpdate> qtyDefectTemp;
        public static List<RealTimeQtyUpdate> qtyDemoList;//send demo list
        private static List<RealTimeQtyUpdate> qtyDemoTemp;
        public static List<RealTimeQtyUpdate> qtyTransDefectList;//transfer defect
        private static List<RealTimeQtyUpdate> qtyTransDefectTemp;
        /// <summary>
        /// Quantity deltas waiting to be sent; filled by UpdateQty and by ReadQtyUpdateFromFile,
        /// and drained by SendQtyUpdates.
        /// </summary>
        public static List<RealTimeQtyUpdate> qtyUpdateList;
        /// <summary>
        /// Holds up to one batch of deltas between sends; it is only cleared after a "Success"
        /// reply, so unacknowledged items stay here and are resent with the next batch.
        /// </summary>
        private static List<RealTimeQtyUpdate> qtyUpdateTemp;

        /// <summary>
        /// Field-change records built by UpdateField2, sent in batches by SendQtyFieldSet2a.
        /// </summary>
        public static List<RealTimeQtyFieldSet> qtyFieldSet;
        private static List<RealTimeQtyFieldSet> qtyFieldTemp;

        /// <summary>
        /// Replaces the contents of the quantity queue with what cQtyXml reads from file, rather
        /// than appending to it.
        /// </summary>
        public static void ReadQtyUpdateFromFile()
        {
            if (qtyUpdateList == null) qtyUpdateList = new List<RealTimeQtyUpdate>();
            else qtyUpdateList.Clear();
            qtyUpdateList.AddRange(Helper_Classes.cQtyXml.ReadQtyUpdateFromFile());
        }
        private static void SendDefectUpdate(PersistenceManager pPersMgr)
        {
        }
        private static void SendDemoUpdate(PersistenceManager pPersMgr)
        {
        }
        /// <summary>
        /// Called after every enqueue; when the company is offline nothing is sent and all items
        /// stay queued for a later call.
        /// </summary>
        public static void SendQtyUpdates(PersistenceManager pPersMgr)
        {
            if (cCompany.IsOnline(pPersMgr))
            {
                try
                {
                    // createdInvStoreQty must be assigned before this runs; an exception here is
                    // swallowed by the surrounding catch and skips the quantity branch for this
                    // call.
                    if (createdInvStoreQty.Count > 0)
                    {
                        SaveResult result = null;
                        try
                        {
                            // A PersistenceManagerSaveException still carries a SaveResult, so
                            // partial errors can be handled below; any other exception leaves
                            // result null and nothing is cleared.
                            result = cPersistenceHelper.SaveChanges(pPersMgr, createdInvStoreQty);
                        }
                        catch (PersistenceManagerSaveException pe)
                        {
                            result = pe.SaveResult;
                        }
                        catch (Exception)
                        {
                        }
                        if (result != null)
                        {
                            if (result.EntitiesWithErrors != null)
                            {
                                if (result.EntitiesWithErrors.Count > 0)
                                {
                                    // Entities that failed to save are handed to SaveErrorCorrect
                                    // before the success check.
                                    cPersistenceHelper.SaveErrorCorrect(pPersMgr, result.EntitiesWithErrors);
                                }
                            }
                            // The created entities are dropped only on a fully successful save;
                            // otherwise they are retried on the next call, and queued deltas keep
                            // waiting until then.
                            if (result.Ok) createdInvStoreQty.Clear();
                        }
                    }
                    else
                    {
                        if (qtyUpdateTemp == null) qtyUpdateTemp = new List<RealTimeQtyUpdate>();
                        // Moves deltas one at a time from the queue to the holding list; the queue
                        // ends empty even if a send fails, because unsent items remain in
                        // qtyUpdateTemp.
                        while (qtyUpdateList.Count > 0)
                        {
                            RealTimeQtyUpdate pUpdate = qtyUpdateList[0];
                            qtyUpdateList.Remove(pUpdate);
                            qtyUpdateTemp.Add(pUpdate);
                            // If the server did not acknowledge, the holding list keeps growing,
                            // so with 5 unsent items the next added item makes 6 and triggers
                            // another send of all 6.
                            if (qtyUpdateTemp.Count >= sendListLimit) SendQtyUpdates2(pPersMgr);
                        }
                        if (qtyUpdateTemp.Count >= 0) SendQtyUpdates2(pPersMgr);
                    }
                }
                catch { }

                // Each remaining queue is drained inside its own try block so an exception in one
                // does not stop the others.
                try
                {
                    if (qtyDefectTemp == null) qtyDefectTemp = new List<RealTimeQtyUpdate>();
                    while (qtyDefectList.Count > 0)
                    {
                        RealTimeQtyUpdate pUpdate = qtyDefectList[0];
                        qtyDefectList.Remove(pUpdate);
                        qtyDefectTemp.Add(pUpdate);
                        if (qtyDefectTemp.Count >= sendListLimit) SendDefectUpdate(pPersMgr);
                    }
                    if (qtyDefectTemp.Count >= 0) SendDefectUpdate(pPersMgr);
                }
                catch { }

                try
                {
                    if (qtyDefectTemp == null) qtyDefectTemp = new List<RealTimeQtyUpdate>();
                    while (qtyDemoList.Count > 0)
                    {
                        RealTimeQtyUpdate pUpdate = qtyDemoList[0];
                        qtyDemoList.Remove(pUpdate);
                        qtyDefectTemp.Add(pUpdate);
                        if (qtyDefectTemp.Count >= sendListLimit) SendDefectUpdate(pPersMgr);
                    }
                    if (qtyDefectTemp.Count >= 0) SendDefectUpdate(pPersMgr);
                }
                catch { }

                try
                {
                    if (qtyFieldTemp == null) qtyFieldTemp = new List<RealTimeQtyFieldSet>();
                    // Same batching pattern as the quantity queue, applied to field-change
                    // records; a trailing partial batch is sent only if it holds at least one
                    // item.
                    while (qtyFieldSet.Count > 0)
                    {
                        RealTimeQtyFieldSet pFieldSet = qtyFieldSet[0];
                        qtyFieldSet.Remove(pFieldSet);
                        qtyFieldTemp.Add(pFieldSet);
                        if (qtyFieldTemp.Count >= cQtyUpdate.sendListLimit) SendQtyFieldSet2a(pPersMgr);
                    }
                    if (qtyFieldTemp.Count > 0) SendQtyFieldSet2a(pPersMgr);
                }
                catch { }
            }
        }
        /// <summary>
        /// Packs every held delta with the numeric company code into one request and calls the
        /// server's UpdateQty method; an exception from the call propagates to SendQtyUpdates'
        /// catch with the held items intact.
        /// </summary>
        private static void SendQtyUpdates2(PersistenceManager pPersMgr)
        {
            RealTimeInvQtyUpdate pQtyUpd = new RealTimeInvQtyUpdate();
            pQtyUpd.CompanyCode = cConvert.ToInt64(cCompany.CompanyCode);
            pQtyUpd.QtyUpdate = new RealTimeQtyUpdate[qtyUpdateTemp.Count];
            for (int clx = 0; clx < qtyUpdateTemp.Count; clx++)
            {
                pQtyUpd.QtyUpdate[clx] = qtyUpdateTemp[clx];
            }

            object oResult = pPersMgr.InvokeServerMethod(Model.InvStoreQuantity.UpdateQty, new object[] { pQtyUpd });

            try
            {
                string sResult = (string)oResult;
                // Any reply other than the exact string "Success", including a non-string reply
                // that makes the cast throw, leaves the batch in qtyUpdateTemp for resending.
                if (sResult == "Success") qtyUpdateTemp.Clear();
            }
            catch { }
        }
        /// <summary>
        /// Sends the held field-change records in one request to the server's UpdateField2 method
        /// and writes a log entry describing the outcome.
        /// </summary>
        private static void SendQtyFieldSet2a(PersistenceManager pPersMgr)
        {
            RealTimeInvQtyUpdate pQtyUpd = new RealTimeInvQtyUpdate();
            pQtyUpd.CompanyCode = cConvert.ToInt64(cCompany.CompanyCode);
            pQtyUpd.FieldSet = new RealTimeQtyFieldSet[qtyFieldTemp.Count];

            // The log text starts with this header and accumulates the result and, on a SQL syntax
            // error, a dump of the batch.
            string LogMessage = "Processed InvStoreQty Updates:";
            string iResultSeg = Environment.NewLine + "FieldName: {0}, ValueNew: {1}";

            for (int clx = 0; clx < qtyFieldTemp.Count; clx++)
            {
                pQtyUpd.FieldSet[clx] = qtyFieldTemp[clx];
            }

            // As with quantity batches, an exception thrown by this call escapes to SendQtyUpdates
            // and the records stay held.
            object oResult = pPersMgr.InvokeServerMethod(Model.InvStoreQuantity.UpdateField2, new object[] { pQtyUpd });

            try
            {
                string sResult = (string)oResult;
                LogMessage += Environment.NewLine + string.Format("Process Result: {0}", sResult);
                // Only "Success" clears the batch; on any other reply the records remain in
                // qtyFieldTemp and are resent with later ones.
                if (sResult == "Success")
                {
                    qtyFieldTemp.Clear();
                }
                else if (sResult.Contains("Incorrect syntax near"))
                {
                    // When the server reports a SQL syntax error, every record in the batch is
                    // written out, including each SqlParameter value, so the failing field list
                    // can be identified in the log.
                    string errFieldSet = "CompanyCode: " + pQtyUpd.CompanyCode;
                    errFieldSet += Environment.NewLine + "FieldSet:";
                    foreach (RealTimeQtyFieldSet pFieldSet in pQtyUpd.FieldSet)
                    {
                        string errFieldSetSegment = Environment.NewLine + "StoredProcName: " + pFieldSet.StoredProcName;
                        errFieldSetSegment += Environment.NewLine + "DocNumFull: " + pFieldSet.DocNumFull;
                        errFieldSetSegment += Environment.NewLine + "FieldName: " + pFieldSet.FieldName;
                        errFieldSetSegment += Environment.NewLine + "InvGroupId: " + pFieldSet.InvGroupId;
                        errFieldSetSegment += Environment.NewLine + "ItemNum: " + pFieldSet.ItemNum;
                        errFieldSetSegment += Environment.NewLine + "LocationId: " + pFieldSet.LocationId;
                        errFieldSetSegment += Environment.NewLine + "ModifiedBy: " + pFieldSet.ModifiedBy;
                        errFieldSetSegment += Environment.NewLine + "ProgramName: " + pFieldSet.ProgramName;
                        errFieldSetSegment += Environment.NewLine + "Source: " + pFieldSet.Source;
                        // Lists parameter values in the order UpdateField2 added them: company
                        // code, field changes text, item number, inventory group.
                        foreach (SqlParameter sqlP in pFieldSet.sqlParameters)
                        {
                            errFieldSetSegment += Environment.NewLine + "----SqlParam: " + cConvert.ToString(sqlP.Value);
                        }
                        errFieldSetSegment += Environment.NewLine + "ValueNew: " + pFieldSet.ValueNew;
                        errFieldSet += errFieldSetSegment;
                    }
                    LogMessage += Environment.NewLine + errFieldSet;
                }
            }
            catch { }
            // Runs after the try block, so a log line is written for every send; a null reply
            // makes the Contains check throw, and the log then holds only the header and an empty
            // result.
            cDebug.log_General(LogMessage);
        }
        /// <summary>
        /// Turns the modified columns of one InvStoreQuantity row into a stored-procedure call
        /// description, queues it, and then triggers a send. Rows that are not in the Modified
        /// state queue nothing, but the send still runs.
        /// </summary>
        public static void UpdateField2(PersistenceManager pPersMgr, InvStoreQuantity vEntity)
        {
            if (qtyFieldSet == null) qtyFieldSet = new List<RealTimeQtyFieldSet>();
            try
            {
                // Original and Current versions only both exist for a Modified row, which is why
                // other row states are skipped.
                if (((Entity)vEntity).RowState == DataRowState.Modified)
                {
                    string FieldSet = "";
                    DataColumnCollection pColln = ((DataRow)vEntity).Table.Columns;
                    foreach (DataColumn pCol in pColln)
                    {
                        string ColName = pCol.ColumnName;
                        // TempQty is never included in the change list.
                        if (ColName != "TempQty")
                        {
                            try
                            {
                                // Reading both row versions of each column can throw for some
                                // columns; the per-column catch skips just that column.
                                object newValue = ((DataRow)vEntity)[ColName, DataRowVersion.Current];
                                object origValue = ((DataRow)vEntity)[ColName, DataRowVersion.Original];

                                string StrnewValue = cConvert.ToString(newValue);
                                string StrorigValue = cConvert.ToString(origValue);

                                // Values are compared as strings after cConvert.ToString, so only
                                // columns whose text form changed are included.
                                if (StrnewValue != StrorigValue)
                                {
                                    // String columns are wrapped in single quotes with inner
                                    // quotes doubled, and empty non-string values become null; for
                                    // example a string column holding O'Neil contributes
                                    // 'O''Neil'.
                                    if (pCol.DataType == typeof(string)) StrnewValue = string.Format("'{0}'", StrnewValue.Replace("'", "''"));
                                    else if (StrnewValue == "") StrnewValue = "null";

                                    // Each change appends "Name = value, ", so a Qty change from 3
                                    // to 5 plus a cleared numeric Price gives "Qty = 5, Price =
                                    // null, ", with the trailing separator kept.
                                    FieldSet += string.Format("{0} = {1}, ", ColName, StrnewValue);
                                }
                            }
                            catch { }
                        }

                    }
                    // An empty change list means no changed columns, and nothing is queued.
                    if (FieldSet != "")
                    {
                        RealTimeQtyFieldSet pFieldSet = new RealTimeQtyFieldSet();
                        if (pFieldSet.sqlParameters == null) pFieldSet.sqlParameters = new List<SqlParameter>();

                        pFieldSet.DocNumFull = "";
                        pFieldSet.InvGroupId = cConvert.ToInt64(vEntity.InvGroupId);
                        pFieldSet.ItemNum = vEntity.ItemNum;
                        // The record names the stored procedure; the server receives the change
                        // text as @pFieldChanges, sized at up to 3000 characters, alongside
                        // company, item and group keys.
                        pFieldSet.StoredProcName = "procInvStoreQtySetFieldM";

                        SqlParameter pSqlParam = new SqlParameter("@pCompanyCode", SqlDbType.BigInt);
                        pSqlParam.Direction = ParameterDirection.Input;
                        pSqlParam.Value = cCompany.CompanyCode;
                        pFieldSet.sqlParameters.Add(pSqlParam);

                        pSqlParam = new SqlParameter("@pFieldChanges", SqlDbType.NVarChar, 3000);
                        pSqlParam.Direction = ParameterDirection.Input;
                        pSqlParam.Value = FieldSet;
                        pFieldSet.sqlParameters.Add(pSqlParam);

                        pSqlParam = new SqlParameter("@pItemN", SqlDbType.BigInt);
                        pSqlParam.Direction = ParameterDirection.Input;
                        pSqlParam.Value = vEntity.ItemNum;
                        pFieldSet.sqlParameters.Add(pSqlParam);

                        pSqlParam = new SqlParameter("@pInvGroup", SqlDbType.BigInt);
                        pSqlParam.Direction = ParameterDirection.Input;
                        pSqlParam.Value = cConvert.ToInt64(vEntity.InvGroupId);
                        pFieldSet.sqlParameters.Add(pSqlParam);

                        // Records build up in qtyFieldSet until SendQtyUpdates moves them into
                        // batches.
                        qtyFieldSet.Add(pFieldSet);
                    }
                }
            }
            catch { }
            // Called outside the try, so a send is attempted even when building the record failed.
            SendQtyUpdates(pPersMgr);
        }
        /// <summary>
        /// Queues a quantity delta for an Inventory item; location comes from the current
        /// workstation and ModifiedBy from the current employee, and a send is attempted right
        /// away.
        /// </summary>
        public static void UpdateQty(PersistenceManager pPersMgr, Inventory pItem, long? invGroupId, long valueChange, string docNum)
        {
            if (qtyUpdateList == null) qtyUpdateList = new List<RealTimeQtyUpdate>();

            RealTimeQtyUpdate pUpdate = new RealTimeQtyUpdate();
            pUpdate.DocNumFull = docNum;
            pUpdate.InvGroupId = cConvert.ToInt64(invGroupId);
            pUpdate.ItemNum = pItem.ItemNum;
            pUpdate.LocationId = cCompany.CurrentWkst(pPersMgr).LocationId;
            pUpdate.ModifiedBy = cConvert.ToInt64(cEmployee.EmployeeId);
            pUpdate.ProgramName = programName;
            // The source is fixed to the POS physical count label regardless of the calling
            // operation.
            pUpdate.Source = cQtyUpdateSource.PhysCount;
            pUpdate.ValueChange = valueChange;

            qtyUpdateList.Add(pUpdate);

            SendQtyUpdates(pPersMgr);
        }
        /// <summary>
        /// Same as the Inventory overload but takes the item number from an InvStoreQuantity row;
        /// the source is again the physical count label.
        /// </summary>
        public static void UpdateQty(PersistenceManager pPersMgr, InvStoreQuantity pItem, long? invGroupId, long valueChange, string docNum)
        {
            //sets the general part of the qty update
            if (qtyUpdateList == null) qtyUpdateList = new List<RealTimeQtyUpdate>();

            RealTimeQtyUpdate pUpdate = new RealTimeQtyUpdate();
            pUpdate.DocNumFull = docNum;
            pUpdate.InvGroupId = cConvert.ToInt64(invGroupId);
            pUpdate.ItemNum = pItem.ItemNum;
            pUpdate.LocationId = cCompany.CurrentWkst(pPersMgr).LocationId;
            pUpdate.ModifiedBy = cConvert.ToInt64(cEmployee.EmployeeId);
            pUpdate.ProgramName = programName;
            pUpdate.Source = cQtyUpdateSource.PhysCount;
            pUpdate.ValueChange = valueChange;

            qtyUpdateList.Add(pUpdate);

            SendQtyUpdates(pPersMgr);
        }
        /// <summary>
        /// The general form: the caller supplies the item number (a null converts through
        /// cConvert.ToInt64) and the source label, typically one of the cQtyUpdateSource constants.
        /// </summary>
        public static void UpdateQty(PersistenceManager pPersMgr, long? itemNum, long? invGroupId, long valueChange, string docNum, string source)
        {
            //sets the general part of the qty update
            if (qtyUpdateList == null) qtyUpdateList = new List<RealTimeQtyUpdate>();

            RealTimeQtyUpdate pUpdate = new RealTimeQtyUpdate();
            pUpdate.DocNumFull = docNum;
            pUpdate.InvGroupId = cConvert.ToInt64(invGroupId);
            pUpdate.ItemNum = cConvert.ToInt64(itemNum);
            pUpdate.LocationId = cCompany.CurrentWkst(pPersMgr).LocationId;
            pUpdate.ModifiedBy = cConvert.ToInt64(cEmployee.EmployeeId);
            pUpdate.ProgramName = programName;
            pUpdate.Source = source;
            pUpdate.ValueChange = valueChange;

            qtyUpdateList.Add(pUpdate);

            SendQtyUpdates(pPersMgr);
        }
        /// <summary>
        /// Saves unsent deltas to file: items still held in qtyUpdateTemp are merged back into the
        /// queue, skipping any the Contains check already finds there, and the queue is written
        /// only if it is non-empty.
        /// </summary>
        public static void WriteQtyUpdateToFile()
        {
            if (qtyUpdateTemp != null)
                if (qtyUpdateTemp.Count > 0) foreach (RealTimeQtyUpdate pQtyUpd in qtyUpdateTemp)
                    {
                        // qtyUpdateList must already exist here; the held items are added to it
                        // but are not removed from qtyUpdateTemp.
                        if (!qtyUpdateList.Contains(pQtyUpd)) qtyUpdateList.Add(pQtyUpd);
                    }
            if (qtyUpdateList.Count > 0) Helper_Classes.cQtyXml.WriteQtyUpdateToFile(qtyUpdateList);
        }

        #endregion
    }
}
