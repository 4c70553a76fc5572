/*
 * String helpers: elapsed-time labels for logging, exception-swallowing trims, digit stripping and
 * a numeric test. The trims catch their own exceptions, but they handle null differently, and
 * RemoveNonNumeric does not catch.
 */
using System;
using System.Windows.Forms;

using WebOrderModule;
using System.Text.RegularExpressions;

namespace WebOrderModule {
    class cString {
       
        /// <summary>
        /// Produces "comment Time: duration"; the duration text comes from cConvert.ToTimeDuration.
        /// </summary>
        public static string ToTimeDuration(string comment, DateTime startTime) {
            return string.Format("{0} Time: {1}", comment, Helper_Classes.cConvert.ToTimeDuration(startTime));
        }
        public static string ToTimeDuration(string comment, TimeSpan startTime) {
            return string.Format("{0} Time: {1}", comment, Helper_Classes.cConvert.ToTimeDuration(startTime));
        }

        //********************************************************************************************/
		// Trim a Strings
		//********************************************************************************************/
	    public static string Trim(string aInput){
		    // Starts empty, so a null input, whose Trim throws and is caught, comes back as "".
		    string stempString = "";

		    try{
			    stempString = aInput.Trim();
		    } catch {}

		    return stempString;
	    }
	    public static string Trim(object aInput){
		    string stempString = "";

		    try{
			    // A non-string object fails the cast, and null fails at Trim; both are caught and
			    // return "".
			    stempString = ((string)aInput).Trim();
		    } catch {}

		    return stempString;
	    }

		//********************************************************************************************/
		// Trim a String and make uppercase
		//********************************************************************************************/
	    public static string ToUpperTrim(string aInput){
		    // Starts as the input itself, so null comes back as null rather than ""; "  ab "
		    // becomes "AB".
		    string stempString = aInput;

		    try{
			    aInput = aInput.Trim();
			    stempString = aInput.ToUpper();
		    } catch {}

		    return stempString;
	    }

		//********************************************************************************************/
		// Remove any characters that cannot be cast to a number.  Primarily used for Uom's.
		//********************************************************************************************/
		static Regex digitsOnly = new Regex(@"[^\d]");

		/// <summary>
		/// Removes every non-digit, including a decimal point, so "12.5 oz" becomes "125"; a null
		/// input makes Regex.Replace throw.
		/// </summary>
		public static string RemoveNonNumeric(string aInput){
			return digitsOnly.Replace(aInput, "");
		}

		//********************************************************************************************/
		// Determines whether the string is a numeric value
		//********************************************************************************************/
        public static bool IsNumeric(string aInput) {
            float stempString;

            // Parses with the current culture; "12.5" gives true, "abc" or null gives false.
            return float.TryParse(aInput, out stempString);
        }


     
        
    }
}
