using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// The logged-in employee's id and security rights. A right is granted when one of the
    /// employee's roles (EmployeeRole) holds it (RoleRights) by its SecurityRights name.
    /// </summary>
    public class cEmployee
    {
        private const string Right_AssignOrdersToStores = "WebOrder - General - Assign Orders To Stores";

        public static long? EmployeeId
        {
            get
            {
                Employee user = CommonUser.CurrentUser;
                if (user == null || user.IsNullEntity) return null;
                return user.EmployeeId;
            }
        }

        public static bool Sec_AssignOrdersToStores
        {
            get { return UserHasSecurityRight(Right_AssignOrdersToStores); }
        }

        /// <summary>
        /// Reads through the employee's own manager with its default strategy, so after the start-up
        /// load (roles with their rights, all SecurityRights) the check stays in the cache.
        /// </summary>
        public static bool UserHasSecurityRight(string rightName)
        {
            Employee user = CommonUser.CurrentUser;
            if (user == null || user.IsNullEntity || user.PersistenceManager == null) return false;
            PersistenceManager pm = user.PersistenceManager;
            QueryStrategy strategy = pm.DefaultQueryStrategy;

            RdbQuery rightQuery = new RdbQuery(typeof(SecurityRights));
            rightQuery.AddClause(SecurityRightsDataRow.NameEntityColumn, EntityQueryOp.EQ, rightName);
            SecurityRights right = pm.GetEntity<SecurityRights>(rightQuery, strategy);
            if (right.IsNullEntity) return false;

            RdbQuery roleQuery = new RdbQuery(typeof(EmployeeRole));
            roleQuery.AddClause(EmployeeRoleDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, user.EmployeeId);
            foreach (EmployeeRole empRole in pm.GetEntities<EmployeeRole>(roleQuery, strategy))
            {
                RdbQuery grantQuery = new RdbQuery(typeof(RoleRights));
                grantQuery.AddClause(RoleRightsDataRow.RoleIdEntityColumn, EntityQueryOp.EQ, empRole.RoleId);
                grantQuery.AddClause(RoleRightsDataRow.RightIdEntityColumn, EntityQueryOp.EQ, right.Id);
                if (pm.GetEntities<RoleRights>(grantQuery, strategy).Count > 0) return true;
            }
            return false;
        }
    }
}
