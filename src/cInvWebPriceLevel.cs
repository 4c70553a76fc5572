/*
 * Updates a web price level's price only when the new value differs, marking the level as changed.
 */
using Model;

namespace WebOrderModule
{
    public class cInvWebPriceLevel
    {

        public static bool Price_Set(Model.InvWebPriceLevel pLevel, decimal? pPrice)
        {

            if (pLevel.Price != pPrice)
            {
                pLevel.PriceChanged = true;
                pLevel.Price = pPrice;
            }

            // Returns the stored flag, so a change from an earlier call still reports true.
            return pLevel.PriceChanged;

        }
    }
}
