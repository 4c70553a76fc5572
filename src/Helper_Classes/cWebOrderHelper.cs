/*
 * Supplies the fixed text for the cancel-order confirmation and for the cancelled-order marker;
 * each getter builds its string again on every read.
 */
using System;

namespace WebOrderModule.Helper_Classes
{
    public class cWebOrderHelper
    {
        public static string CancelOrderPrompt
        {
            get
            {
                string result;
                try
                {
                    // The three lines are joined with Environment.NewLine, so the breaks follow
                    // the platform, and the final line asks a yes/no question for the
                    // confirmation.
                    string lPromptString = "All refunds/voids need to be done through the webstore.";
                    lPromptString += Environment.NewLine + "This action does not effect payments/website.";
                    lPromptString += Environment.NewLine + "Are you sure you want to cancel this order?";
                    result = lPromptString;
                }
                catch
                {
                    throw;
                }
                finally
                {
                }

                return result;
            }
        }

        public static string CancelledOrder
        {
            get
            {
                string result;
                try
                {
                    // The marker is one fixed string padded with asterisks, returned as it stands.
                    result = "******CANCELLED***ORDER******";
                }
                catch
                {
                    throw;
                }
                finally
                {
                }

                return result;
            }
        }
    }
}
