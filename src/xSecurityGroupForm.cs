/*
 * Loads one company's roles, its active employees, all security rights and the role-right and
 * employee-role links, then shows the rights and employees of one selected role as tick boxes.
 * Ticking a box runs the row's setter, which calls back into the form to create or drop a link
 * entity in the persistence manager, and every entity so changed is recorded in mTouched. Save
 * writes the recorded entities that are still attached, while closing without Save walks mTouched
 * backwards and reverts them. All state is the form's lists plus the shared persistence manager
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    /// <summary>
    /// Edits the company's security groups: roles (Role), the rights each role holds (RoleRights
    /// over SecurityRights) and the employees in each role (EmployeeRole). The rights the program
    /// checks by name are added to SecurityRights when missing, so they can be granted. Changes go
    /// to the entities at once; Save saves them, closing without saving undoes them.
    /// </summary>
    public partial class xSecurityGroupForm : XtraForm
    {
        /// <summary>Rights the program checks by name (cEmployee, xWebOrderUC).</summary>
        private static readonly string[] CheckedRights = {
            "WebOrder - General - Assign Orders To Stores",
            "WebOrder - General - Mass Mark WebOrders Shipped Admin" };

        /// <summary>A right and whether the selected role holds it.</summary>
        public class cRightRow
        {
            /// <summary>
            /// Must be set before Granted is assigned, as the setter calls back into this form.
            /// </summary>
            internal xSecurityGroupForm Owner;
            internal SecurityRights Right;
            private bool mGranted;
            public string Name { get { return Right.Name; } }
            public string Description { get { return Right.Description; } }
            /// <summary>
            /// Grid edits reach this setter, so every tick or untick adds or drops a RoleRights
            /// entity at once.
            /// </summary>
            public bool Granted { get { return mGranted; } set { mGranted = value; Owner.SetGranted(Right, value); } }
            /// <summary>
            /// Sets the tick without calling SetGranted, so that building rows does not create or
            /// drop grants.
            /// </summary>
            internal void Init(bool pGranted) { mGranted = pGranted; }
        }

        /// <summary>An employee and whether it is in the selected role.</summary>
        public class cEmployeeRow
        {
            internal xSecurityGroupForm Owner;
            internal Employee Person;
            private bool mInRole;
            public string UserName { get { return Person.UserName; } }
            /// <summary>
            /// Trim removes the joining space when one part is empty, e.g. "" and "Smith" give
            /// "Smith".
            /// </summary>
            public string FullName { get { return (Person.FirstName + " " + Person.LastName).Trim(); } }
            /// <summary>
            /// Like Granted: each tick or untick adds or drops an EmployeeRole at once.
            /// </summary>
            public bool InRole { get { return mInRole; } set { mInRole = value; Owner.SetInRole(Person, value); } }
            internal void Init(bool pInRole) { mInRole = pInRole; }
        }

        /// <summary>
        /// Supplied by the caller; this form never disposes it.
        /// </summary>
        private PersistenceManager mPersMgr;
        private List<Role> mRoles = new List<Role>();
        private List<SecurityRights> mRights = new List<SecurityRights>();
        private List<Employee> mEmployees = new List<Employee>();
        /// <summary>
        /// Only links whose role is in mRoles; kept in step with every add and drop, as FindGrant
        /// and FindMember search these lists, not the manager.
        /// </summary>
        private List<RoleRights> mRoleRights = new List<RoleRights>();
        private List<EmployeeRole> mEmployeeRoles = new List<EmployeeRole>();
        /// <summary>
        /// Grid data sources, rebuilt in place by SelectRole and then refreshed with ResetBindings.
        /// </summary>
        private List<cRightRow> mRightRows = new List<cRightRow>();
        private List<cEmployeeRow> mEmployeeRows = new List<cEmployeeRow>();
        /// <summary>Every entity this form added, changed or deleted, in order.</summary>
        private List<Entity> mTouched = new List<Entity>();
        /// <summary>
        /// Selected role or null; FindGrant and FindMember read mRole.Id, so they run only after a
        /// null check.
        /// </summary>
        private Role mRole;
        /// <summary>
        /// Set by Save so FormClosing keeps the changes instead of reverting them.
        /// </summary>
        private bool mSaved;

        public xSecurityGroupForm(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName + " - Security Groups";
            mPersMgr = pPersMgr;
        }

        /// <summary>
        /// Modal; the form is disposed once the dialog returns.
        /// </summary>
        public static void ShowForm(PersistenceManager pPersMgr)
        {
            xSecurityGroupForm frm = new xSecurityGroupForm(pPersMgr);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void xSecurityGroupForm_Load(object sender, EventArgs e)
        {
            // One strategy is used for every query below.
            QueryStrategy aStrategy = cCompany.StrategyVar(mPersMgr);
            RdbQuery aQuery = new RdbQuery(typeof(Role));
            aQuery.AddClause(RoleDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            mRoles.AddRange(mPersMgr.GetEntities<Role>(aQuery, aStrategy));
            mRights.AddRange(mPersMgr.GetEntities<SecurityRights>(new RdbQuery(typeof(SecurityRights)), aStrategy));
            aQuery = new RdbQuery(typeof(Employee));
            aQuery.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            foreach (Employee aEmployee in mPersMgr.GetEntities<Employee>(aQuery, aStrategy))
                if (aEmployee.Inactive != true) mEmployees.Add(aEmployee);
            // Grants and memberships of other companies' roles are dropped here, as their roles are not listed.
            foreach (RoleRights aGrant in mPersMgr.GetEntities<RoleRights>(new RdbQuery(typeof(RoleRights)), aStrategy))
                if (FindRole(aGrant.RoleId) != null) mRoleRights.Add(aGrant);
            // Memberships get the same filter as grants.
            foreach (EmployeeRole aMember in mPersMgr.GetEntities<EmployeeRole>(new RdbQuery(typeof(EmployeeRole)), aStrategy))
                if (FindRole(aMember.RoleId) != null) mEmployeeRoles.Add(aMember);

            // Each checked right missing from SecurityRights is created and touched; Save stores
            // it, while closing unsaved removes it again.
            foreach (string aName in CheckedRights)
            {
                // Names match exactly and case-sensitively.
                if (mRights.Exists(delegate(SecurityRights pRight) { return pRight.Name == aName; })) continue;
                SecurityRights aRight = mPersMgr.CreateEntity<SecurityRights>();
                mPersMgr.GenerateId(aRight, SecurityRightsDataRow.IdEntityColumn);
                aRight.Name = aName;
                aRight.Description = aName;
                aRight.AddToManager();
                mRights.Add(aRight);
                Touch(aRight);
            }
            // Case-insensitive sort sets the order of the rights grid, since SelectRole builds
            // rows in mRights order.
            mRights.Sort(delegate(SecurityRights a, SecurityRights b) { return string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase); });

            mRolesBS.DataSource = mRoles;
            mRightRowsBS.DataSource = mRightRows;
            mEmployeeRowsBS.DataSource = mEmployeeRows;
            // With no roles, mRole stays null and both grids are empty.
            SelectRole(mRoles.Count > 0 ? mRoles[0] : null);
        }

        /// <summary>
        /// Resolves both link role ids and the lookup's edit value; null when no listed role
        /// matches.
        /// </summary>
        private Role FindRole(long? pRoleId)
        {
            return mRoles.Find(delegate(Role pRole) { return pRole.Id == pRoleId; });
        }

        private void SelectRole(Role pRole)
        {
            mRole = pRole;
            // mRole is assigned first, so the EditValueChanged this raises finds the same role and
            // does not select again.
            mRole_LUP.EditValue = pRole == null ? null : (object)pRole.Id;
            mRoleName_TE.Text = pRole == null ? "" : pRole.Name;
            mRightRows.Clear();
            mEmployeeRows.Clear();
            if (pRole != null)
            {
                foreach (SecurityRights aRight in mRights)
                {
                    cRightRow aRow = new cRightRow { Owner = this, Right = aRight };
                    // Init rather than the Granted setter, so showing a role never changes
                    // entities.
                    aRow.Init(FindGrant(aRight) != null);
                    mRightRows.Add(aRow);
                }
                foreach (Employee aEmployee in mEmployees)
                {
                    cEmployeeRow aRow = new cEmployeeRow { Owner = this, Person = aEmployee };
                    aRow.Init(FindMember(aEmployee) != null);
                    mEmployeeRows.Add(aRow);
                }
            }
            // List<T> raises no change events, so the grids are refreshed by hand after the lists
            // change.
            mRightRowsBS.ResetBindings(false);
            mEmployeeRowsBS.ResetBindings(false);
        }

        private RoleRights FindGrant(SecurityRights pRight)
        {
            return mRoleRights.Find(delegate(RoleRights pGrant) { return pGrant.RoleId == mRole.Id && pGrant.RightId == pRight.Id; });
        }

        private EmployeeRole FindMember(Employee pEmployee)
        {
            return mEmployeeRoles.Find(delegate(EmployeeRole pMember) { return pMember.RoleId == mRole.Id && pMember.EmployeeId == pEmployee.EmployeeId; });
        }

        private void Touch(Entity pEntity)
        {
            // Keeps the first-touch order without duplicates; FormClosing reverts in reverse of
            // it.
            if (!mTouched.Contains(pEntity)) mTouched.Add(pEntity);
        }

        /// <summary>Drops a row: a row never saved leaves the cache, a saved one is deleted.</summary>
        private void Drop(Entity pEntity)
        {
            // Removing an unsaved row leaves nothing to save; a loaded row is deleted and touched
            // so Save can delete it.
            if (pEntity.RowState == DataRowState.Added) cPersistenceHelper.RemoveEntityFromManager_Basic(pEntity);
            else
            {
                pEntity.Delete();
                Touch(pEntity);
            }
        }

        internal void SetGranted(SecurityRights pRight, bool pGranted)
        {
            // With no role selected a tick changes nothing.
            if (mRole == null) return;
            RoleRights aGrant = FindGrant(pRight);
            if (pGranted && aGrant == null)
            {
                aGrant = mPersMgr.CreateEntity<RoleRights>();
                mPersMgr.GenerateId(aGrant, RoleRightsDataRow.AssignIdEntityColumn);
                aGrant.RoleId = mRole.Id;
                aGrant.RightId = pRight.Id;
                aGrant.AddToManager();
                mRoleRights.Add(aGrant);
                Touch(aGrant);
            }
            else if (!pGranted && aGrant != null)
            {
                // Removed from the list before Drop, so FindGrant no longer finds it.
                mRoleRights.Remove(aGrant);
                Drop(aGrant);
            }
        }

        internal void SetInRole(Employee pEmployee, bool pInRole)
        {
            if (mRole == null) return;
            EmployeeRole aMember = FindMember(pEmployee);
            if (pInRole && aMember == null)
            {
                aMember = mPersMgr.CreateEntity<EmployeeRole>();
                mPersMgr.GenerateId(aMember, EmployeeRoleDataRow.IdEntityColumn);
                aMember.RoleId = mRole.Id;
                aMember.EmployeeId = pEmployee.EmployeeId;
                aMember.AddToManager();
                mEmployeeRoles.Add(aMember);
                Touch(aMember);
            }
            else if (!pInRole && aMember != null)
            {
                mEmployeeRoles.Remove(aMember);
                Drop(aMember);
            }
        }

        private void mRole_LUP_EditValueChanged(object sender, EventArgs e)
        {
            // A value that is not a long gives null; reselecting only on change avoids rebuilding
            // when SelectRole set the value itself.
            Role aRole = FindRole(mRole_LUP.EditValue as long?);
            if (aRole != mRole) SelectRole(aRole);
        }

        private void buttonNewRole_Click(object sender, EventArgs e)
        {
            string aName = mRoleName_TE.Text.Trim();
            // Empty or an exact, case-sensitive duplicate of a listed name is refused.
            if (aName == "" || mRoles.Exists(delegate(Role pRole) { return pRole.Name == aName; }))
            {
                XtraMessageBox.Show("Type a new role name first.");
                return;
            }
            Role aRole = mPersMgr.CreateEntity<Role>();
            mPersMgr.GenerateId(aRole, RoleDataRow.IdEntityColumn);
            // The company code makes the role appear in this company's list on the next load.
            aRole.CompanyCode = cCompany.CompanyCode;
            aRole.Name = aName;
            aRole.AddToManager();
            mRoles.Add(aRole);
            Touch(aRole);
            // Refreshes the lookup so the new role can be chosen there.
            mRolesBS.ResetBindings(false);
            SelectRole(aRole);
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            string aName = mRoleName_TE.Text.Trim();
            // Nothing happens with no role, an empty name or an unchanged name.
            if (mRole == null || aName == "" || aName == mRole.Name) return;
            mRole.Name = aName;
            Touch(mRole);
            mRolesBS.ResetBindings(false);
        }

        private void buttonDeleteRole_Click(object sender, EventArgs e)
        {
            if (mRole == null) return;
            if (XtraMessageBox.Show("Delete the role '" + mRole.Name + "' and its rights and members?", "Delete Role", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return;
            // FindAll returns a new list, so removing from mRoleRights inside the loop is allowed.
            foreach (RoleRights aGrant in mRoleRights.FindAll(delegate(RoleRights pGrant) { return pGrant.RoleId == mRole.Id; }))
            {
                mRoleRights.Remove(aGrant);
                Drop(aGrant);
            }
            foreach (EmployeeRole aMember in mEmployeeRoles.FindAll(delegate(EmployeeRole pMember) { return pMember.RoleId == mRole.Id; }))
            {
                mEmployeeRoles.Remove(aMember);
                Drop(aMember);
            }
            // The role is dropped after its grants and members.
            mRoles.Remove(mRole);
            Drop(mRole);
            mRolesBS.ResetBindings(false);
            SelectRole(mRoles.Count > 0 ? mRoles[0] : null);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Applies any pending grid edit to its row before the changed entities are gathered.
            mRightRowsBS.EndEdit();
            mEmployeeRowsBS.EndEdit();
            // Touched entities whose RowState is Detached are skipped.
            List<Entity> aChanged = mTouched.FindAll(delegate(Entity pEntity) { return pEntity.RowState != DataRowState.Detached; });
            if (aChanged.Count > 0) cPersistenceHelper.SaveAllChanges_General(mPersMgr, aChanged, 5);
            // Set before Close so FormClosing leaves the saved changes as they are.
            mSaved = true;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // FormClosing then reverts every unsaved change.
            this.Close();
        }

        private void xSecurityGroupForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (mSaved) return;
            // Undone newest first: new rows leave the cache, changed and deleted rows get their loaded values back.
            for (int i = mTouched.Count - 1; i >= 0; i--)
            {
                Entity aEntity = mTouched[i];
                // Rows in other states are left as they are, e.g. a grant added and then unticked
                // within the session.
                if (aEntity.RowState == DataRowState.Added) cPersistenceHelper.RemoveEntityFromManager_Basic(aEntity);
                else if (aEntity.RowState == DataRowState.Modified || aEntity.RowState == DataRowState.Deleted) aEntity.RejectChanges();
            }
        }
    }
}
