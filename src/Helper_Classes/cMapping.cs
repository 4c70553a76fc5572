/*
 * Holds one trimmed mapping string with an optional template id and name, and converts between
 * comma-separated text and lists of these. Parse splits on commas and trims each piece, keeping
 * empty pieces. Its parent overload prefixes each piece with "parent - ". Concat joins the Mapping
 * values back with bare commas.
 */
using System;
using System.Collections.Generic;

namespace WebOrderModule.Helper_Classes {
    public class cMapping {
        public string webProductId = "";
        /// <summary>
        /// Trimming means the input must not be null.
        /// </summary>
        public cMapping(string mapping) {
            this.Mapping = mapping.Trim();
            this.templateName = "";
        }
        public cMapping(string mapping, Int64? tempId, string tempName = "") {
            this.Mapping = mapping.Trim();
            this.templateId = tempId;
            this.templateName = tempName;
        }
        public static string Concat(List<cMapping> mappings) {
            string returnVal = "";
            if (mappings != null) {
                foreach (cMapping mapInfo in mappings) {
                    if (returnVal != "") returnVal += ",";
                    returnVal += mapInfo.Mapping;
                }
            }
            return returnVal;
        }
        
        public string Mapping { get; set; }
        public static List<cMapping> Parse(string mappingString) {
            // Null is treated as "", which still splits into one empty piece, so the result always
            // has at least one entry. For example, " a, b ,,c" gives "a", "b", "" and "c".
            if (mappingString == null) mappingString = "";
            List<cMapping> arrMap = new List<cMapping>();
            string[] array_Mapping = mappingString.Split(',');
            if (array_Mapping != null) {
                if (array_Mapping.Length > 0) {
                    for (int index = 0; index < array_Mapping.Length; ++index) {
                        String strMap = array_Mapping[index];
                        try {
                            strMap = strMap.Trim();
                        } catch {
                        }
                        arrMap.Add(new cMapping(strMap));
                    }
                }
            }
            return arrMap;
        }
        //version that prefixes each mapping with the parent value
        public static List<cMapping> Parse(string mappingString, string parent) {
            if (mappingString == null) mappingString = "";
            List<cMapping> arrMap = new List<cMapping>();
            string[] array_Mapping = mappingString.Split(',');
            if (array_Mapping != null) {
                if (array_Mapping.Length > 0) {
                    for (int index = 0; index < array_Mapping.Length; ++index) {
                        String strMap = array_Mapping[index].Trim();
                        // With parent "Size" the piece " L " becomes "Size - L". An empty parent
                        // leaves the piece unprefixed.
                        if (parent != "") strMap = parent.Trim() + " - " + array_Mapping[index].Trim();
                        arrMap.Add(new cMapping(strMap));
                    }
                }
            }
            return arrMap;
        }

        public Int64? templateId { get; set; }
        public string templateName { get; set; }
    }
} //code
