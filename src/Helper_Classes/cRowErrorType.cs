using System;
using System.Text.RegularExpressions;
using IdeaBlade.Persistence;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Sorts a failed save by the database message left in the entity's RowError. PostgreSQL
    /// reports primary keys and unique indexes alike as 'duplicate key value violates unique
    /// constraint', so the two are told apart by the constraint name (PK_... or IX_...).
    /// </summary>
    public class cRowErrorType
    {
        public static bool isPrimaryKey(Entity pEntity)
        {
            return isDuplicateKey(pEntity) && ConstraintName(pEntity).StartsWith("PK_");
        }
        public static bool isUniqueKey(Entity pEntity)
        {
            return isDuplicateKey(pEntity) && !ConstraintName(pEntity).StartsWith("PK_");
        }
        public static bool isCheckConstraint(Entity pEntity)
        {
            return RowError(pEntity).Contains("violates check constraint");
        }
        /// <summary>
        /// Covers both directions: a child pointing at a missing parent, and a parent still
        /// referenced by a child.
        /// </summary>
        public static bool isForeignKeyOrReference(Entity pEntity)
        {
            return RowError(pEntity).Contains("violates foreign key constraint");
        }

        private static bool isDuplicateKey(Entity pEntity)
        {
            return RowError(pEntity).Contains("duplicate key value violates unique constraint");
        }
        private static string RowError(Entity pEntity)
        {
            if (pEntity == null) return "";
            return pEntity.RowError ?? "";
        }
        /// <summary>
        /// The first double-quoted name after the word constraint, e.g. PK_Addresses.
        /// </summary>
        private static string ConstraintName(Entity pEntity)
        {
            Match m = Regex.Match(RowError(pEntity), "constraint \"([^\"]+)\"");
            return m.Success ? m.Groups[1].Value : "";
        }
    }
}
