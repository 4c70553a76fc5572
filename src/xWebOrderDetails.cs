/*
 * Shows one web order header in a modal dialog and writes the edited shipping fields back onto
 * that header. ShowForm builds the form over the caller's PersistenceManager. The Load handler
 * fills the labels and editors from the header and loads the detail rows whose header id matches.
 * Save copies only the values that differ onto the header, then saves the header if its row state
 * shows a change.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    /// <summary>
    /// Shows one web order: customer, ship-to and bill-to addresses, payment, totals and lines.
    /// The shipping fields sent back to the web store (shipped via, tracking number, shipped on,
    /// ready to ship) can be edited and saved; a cancelled order's are read-only.
    /// </summary>
    public partial class xWebOrderDetails : XtraForm
    {
        private PersistenceManager mPersMgr;
        private WebOrderHeader mHeader;
        /// <summary>
        /// The grid's data source; Load swaps its contents with ReplaceRange rather than binding a
        /// new list.
        /// </summary>
        private EntityList<WebOrderDetail> mDetails = new EntityList<WebOrderDetail>();

        public xWebOrderDetails(PersistenceManager pPersMgr, WebOrderHeader pHeader)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mHeader = pHeader;
            this.Text = Settings.ProgramSettings.Default.ProgramName + " - Web Order " + pHeader.OrderNumber;
        }

        public static void ShowForm(PersistenceManager pPersMgr, WebOrderHeader pHeader)
        {
            // A missing header or a null entity opens no form.
            if (pHeader == null || pHeader.IsNullEntity) return;
            xWebOrderDetails frm = new xWebOrderDetails(pPersMgr, pHeader);
            // ShowDialog blocks until the form closes, and a form shown this way is not disposed
            // by Close, hence the explicit Dispose after it.
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Skips null, empty and whitespace-only parts, trims the rest and puts each on its own
        /// line: (" A ", "", null, "B") gives "A", newline, "B"; no usable part gives "".
        /// </summary>
        private static string Join(params string[] pParts)
        {
            StringBuilder aText = new StringBuilder();
            foreach (string aPart in pParts)
            {
                if (string.IsNullOrEmpty(aPart) || aPart.Trim() == "") continue;
                if (aText.Length > 0) aText.Append(Environment.NewLine);
                aText.Append(aPart.Trim());
            }
            return aText.ToString();
        }

        private static string AddressText(string pName, string pPhone, Addresses pAddress)
        {
            // With no address entity, only the name and phone are shown.
            if (pAddress.IsNullEntity) return Join(pName, pPhone);
            ZipCodes aZip = pAddress.ZipCodes;
            // The trim drops separators left by missing parts: city "", state "TX", zip "75001"
            // gives "TX 75001".
            string aCity = aZip.IsNullEntity ? "" : (aZip.City + ", " + aZip.State + " " + aZip.Zip).Trim(' ', ',');
            return Join(pName, pAddress.Address1, pAddress.Address2, aCity, pPhone);
        }

        private void xWebOrderDetails_Load(object sender, EventArgs e)
        {
            WebOrderHeader h = mHeader;
            // The payment parts are joined and their newlines turned into spaces, so ("Card",
            // "Visa", "1234") shows as "Card Visa 1234" on one line; empty order notes are
            // skipped.
            labelOrder.Text = Join("Order " + h.OrderNumber + "   " + cConvert.ToString(h.OrderDate),
                "Web Site: " + h.Locale, "Store: " + (h.InvGroup.IsNullEntity ? "(not assigned)" : h.InvGroup.DisplayName),
                "Payment: " + Join(h.PaymentMethod, h.CardType, h.CardNumberLast4).Replace(Environment.NewLine, " "),
                h.OrderNotes);
            labelCustomer.Text = Join(h.CustomerName, h.CustomerAddress1, h.CustomerAddress2,
                (h.CustomerCity + ", " + h.CustomerState + " " + h.CustomerZip).Trim(' ', ','), h.CustomerCountry, h.CustomerPhone, h.CustomerEmail);
            labelShipTo.Text = AddressText(h.ShippingCustomerName, h.ShippingPhone, h.Addresses);
            labelBillTo.Text = AddressText(h.BillingCustomerName, h.BillingPhone, h.Addresses_1);
            labelTotals.Text = Join("Sub Total: " + Money(h.SubTotal), "Tax: " + Money(h.Tax), "Shipping: " + Money(h.ShippingCost), "Total: " + Money(h.Total));

            mShippingMethod_TE.Text = h.ShippingMethod;
            mShippedVia_TE.Text = h.ShippedVia;
            mTrackingNumber_TE.Text = h.ShippingTrackingNumber;
            mShippedOn_DE.EditValue = h.ShippedOn;
            // ReadyToShip and IsShipped are nullable, so null shows as unchecked.
            mReadyToShip_CE.Checked = h.ReadyToShip == true;
            mIsShipped_CE.Checked = h.IsShipped == true;
            // A cancelled order is one whose ShippedVia equals cWebOrderHelper.CancelledOrder.
            bool aCancelled = h.ShippedVia == cWebOrderHelper.CancelledOrder;
            mShippedVia_TE.Properties.ReadOnly = aCancelled;
            mTrackingNumber_TE.Properties.ReadOnly = aCancelled;
            mShippedOn_DE.Enabled = !aCancelled;
            // An order already shipped was reported to the web store; it is not sent again.
            mReadyToShip_CE.Enabled = !aCancelled && h.IsShipped != true;
            buttonSave.Enabled = !aCancelled;

            RdbQuery aQuery = new RdbQuery(typeof(WebOrderDetail));
            aQuery.AddClause(WebOrderDetailDataRow.WebOrderHeaderIdEntityColumn, EntityQueryOp.EQ, h.Id);
            // Fetches every detail row whose header id equals this order's Id, using the strategy
            // given by cCompany.StrategyVar.
            mDetails.ReplaceRange(mPersMgr.GetEntities<WebOrderDetail>(aQuery, cCompany.StrategyVar(mPersMgr)));
            mDetailsBS.DataSource = mDetails;
        }

        private static string Money(decimal? pValue)
        {
            // Null is shown as 0.00; N2 follows the current culture, so 1234.5 becomes "1,234.50"
            // under en-US.
            return (pValue ?? 0m).ToString("N2");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string aVia = mShippedVia_TE.Text;
            // A null value and an empty editor count as equal, so an untouched blank field does
            // not mark the header modified.
            if (mHeader.ShippedVia != aVia && !(mHeader.ShippedVia == null && aVia == "")) mHeader.ShippedVia = aVia;
            string aTracking = mTrackingNumber_TE.Text;
            if (mHeader.ShippingTrackingNumber != aTracking && !(mHeader.ShippingTrackingNumber == null && aTracking == "")) mHeader.ShippingTrackingNumber = aTracking;
            // An empty date editor gives a null ship date.
            DateTime? aShippedOn = mShippedOn_DE.EditValue == null ? (DateTime?)null : Convert.ToDateTime(mShippedOn_DE.EditValue);
            // The shipping update sent to the web store needs a ship date.
            if (mReadyToShip_CE.Checked && !aShippedOn.HasValue) aShippedOn = DateTime.Now;
            if (mHeader.ShippedOn != aShippedOn) mHeader.ShippedOn = aShippedOn;
            // A null flag and an unchecked box count as equal.
            if ((mHeader.ReadyToShip == true) != mReadyToShip_CE.Checked) mHeader.ReadyToShip = mReadyToShip_CE.Checked;
            // Only a changed or new header is saved; the form closes either way.
            if (mHeader.RowState == System.Data.DataRowState.Modified || mHeader.RowState == System.Data.DataRowState.Added)
                cPersistenceHelper.SaveAllChanges_General(mPersMgr, new Entity[] { mHeader }, 5);
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
