/*
 * Declares an empty helper class with only a parameterless constructor.
 */
using Model;
using IdeaBlade.Persistence;

using IdeaBlade.Util;
using IdeaBlade.Persistence.Rdb;

namespace WebOrderModule.Helper_Classes {
    public class cModelHelper {
        public cModelHelper() { }
    }
} //code
