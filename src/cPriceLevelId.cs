/*
 * Pairs a numeric price level id with a display name and supplies a fixed list of six levels: id 0
 * is the base price, and ids 1 through 5 are the numbered levels.
 */
using System.Collections.Generic;

namespace WebOrderModule
{
    public class cPriceLevelId
    {
        public cPriceLevelId(int levelId, string levelName)
        {
            Id = levelId;
            Name = levelName;
        }

        /// <summary>
        /// Builds a new list on every call, ordered by id, so a caller can change its copy without
        /// touching other callers' lists.
        /// </summary>
        public static List<cPriceLevelId> getList()
        {
            List<cPriceLevelId> returnVal = new List<cPriceLevelId>();
            returnVal.Add(new cPriceLevelId(0, "Base Price"));
            returnVal.Add(new cPriceLevelId(1, "Price Level 1"));
            returnVal.Add(new cPriceLevelId(2, "Price Level 2"));
            returnVal.Add(new cPriceLevelId(3, "Price Level 3"));
            returnVal.Add(new cPriceLevelId(4, "Price Level 4"));
            returnVal.Add(new cPriceLevelId(5, "Price Level 5"));
            return returnVal;
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }
}
