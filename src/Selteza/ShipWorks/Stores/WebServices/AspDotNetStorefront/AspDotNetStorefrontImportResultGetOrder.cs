namespace Selteza.ShipWorks.Stores.WebServices.AspDotNetStorefront
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AspDotNetStorefrontImportResultGetOrder {
        
        private uint orderNumberField;
        
        private string orderGUIDField;
        
        private string parentOrderNumberField;
        
        private string storeVersionField;
        
        private string quoteCheckoutField;
        
        private string isNewField;
        
        private string shippedOnField;
        
        private long customerIDField;
        
        private string customerGUIDField;
        
        private string referrerField;
        
        private string skinIDField;
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string emailField;
        
        private string notesField;
        
        private string billingEqualsShippingField;
        
        private string billingLastNameField;
        
        private string billingFirstNameField;
        
        private string billingCompanyField;
        
        private string billingAddress1Field;
        
        private string billingAddress2Field;
        
        private string billingSuiteField;
        
        private string billingCityField;
        
        private string billingStateField;
        
        private string billingZipField;
        
        private string billingCountryField;
        
        private string billingPhoneField;
        
        private string shippingLastNameField;
        
        private string shippingFirstNameField;
        
        private string shippingCompanyField;
        
        private string shippingResidenceTypeField;
        
        private string shippingAddress1Field;
        
        private string shippingAddress2Field;
        
        private string shippingSuiteField;
        
        private string shippingCityField;
        
        private string shippingStateField;
        
        private string shippingZipField;
        
        private string shippingCountryField;
        
        private string shippingMethodIDField;
        
        private string shippingMethodField;
        
        private string shippingPhoneField;
        
        private string shippingCalculationIDField;
        
        private string phoneField;
        
        private string registerDateField;
        
        private string affiliateIDField;
        
        private string couponCodeField;
        
        private string couponTypeField;
        
        private string couponDescriptionField;
        
        private decimal couponDiscountAmountField;
        
        private decimal couponDiscountPercentField;
        
        private string couponIncludesFreeShippingField;
        
        private string okToEmailField;
        
        private string deletedField;
        
        private string cardTypeField;
        
        private string cardNameField;
        
        private string last4Field;
        
        private string cardExpirationMonthField;
        
        private string cardExpirationYearField;
        
        private string orderSubtotalField;
        
        private decimal orderTaxField;
        
        private decimal orderShippingCostsField;
        
        private decimal orderTotalField;
        
        private string paymentGatewayField;
        
        private string authorizationCodeField;
        
        private string authorizationPNREFField;
        
        private string orderDateField;
        
        private string levelIDField;
        
        private string levelNameField;
        
        private string levelDiscountPercentField;
        
        private string levelDiscountAmountField;
        
        private string levelHasFreeShippingField;
        
        private string levelAllowsQuantityDiscountsField;
        
        private string levelHasNoTaxField;
        
        private string levelAllowsCouponsField;
        
        private string levelDiscountsApplyToExtendedPricesField;
        
        private string lastIPAddressField;
        
        private string paymentMethodField;
        
        private string orderNotesField;
        
        private string recurringSubscriptionIDField;
        
        private string pONumberField;
        
        private string downloadEmailSentOnField;
        
        private string receiptEmailSentOnField;
        
        private string distributorEmailSentOnField;
        
        private string shippingTrackingNumberField;
        
        private string shippedVIAField;
        
        private string customerServiceNotesField;
        
        private string rTShipRequestField;
        
        private string rTShipResponseField;
        
        private string transactionStateField;
        
        private string aVSResultField;
        
        private string cardinalLookupResultField;
        
        private string cardinalAuthenticateResultField;
        
        private string cardinalGatewayParmsField;
        
        private string affiliateCommissionRecordedField;

        private string orderOptionsField;

        private decimal orderWeightField;
        
        private string eCheckBankABACodeField;
        
        private string eCheckBankAccountNumberField;
        
        private string eCheckBankAccountTypeField;
        
        private string eCheckBankNameField;
        
        private string eCheckBankAccountNameField;
        
        private string carrierReportedRateField;
        
        private string carrierReportedWeightField;
        
        private string localeSettingField;
        
        private string finalizationDataField;
        
        private string extensionDataField;
        
        private string alreadyConfirmedField;
        
        private string cartTypeField;
        
        private string tHUB_POSTED_TO_ACCOUNTINGField;
        
        private string tHUB_POSTED_DATEField;
        
        private string tHUB_ACCOUNTING_REFField;
        
        private string readyToShipField;
        
        private string isPrintedField;
        
        private string authorizedOnField;

        private string capturedOnField;

        private string refundedOnField;
        
        private string voidedOnField;
        
        private string inventoryWasReducedField;
        
        private decimal maxMindFraudScoreField;
        
        private string maxMindDetailsField;
        
        private string cardStartDateField;
        
        private string cardIssueNumberField;
        
        private string transactionTypeField;
        
        private string cryptField;
        
        private string vATRegistrationIDField;
        
        private AspDotNetStorefrontImportResultGetOrderItem[] orderItemsField;
        
        private object orderPackDetailField;
        
        private object orderKitDetailField;
        
        private uint orderNumber1Field;

        private string showCardNumberField;
        
        public uint OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public string OrderGUID {
            get {
                return this.orderGUIDField;
            }
            set {
                this.orderGUIDField = value;
            }
        }
        
        public string ParentOrderNumber {
            get {
                return this.parentOrderNumberField;
            }
            set {
                this.parentOrderNumberField = value;
            }
        }
        
        public string StoreVersion {
            get {
                return this.storeVersionField;
            }
            set {
                this.storeVersionField = value;
            }
        }
        
        public string QuoteCheckout {
            get {
                return this.quoteCheckoutField;
            }
            set {
                this.quoteCheckoutField = value;
            }
        }
        
        public string IsNew {
            get {
                return this.isNewField;
            }
            set {
                this.isNewField = value;
            }
        }
        
        public string ShippedOn {
            get {
                return this.shippedOnField;
            }
            set {
                this.shippedOnField = value;
            }
        }
        
        public long CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        public string CustomerGUID {
            get {
                return this.customerGUIDField;
            }
            set {
                this.customerGUIDField = value;
            }
        }
        
        public string Referrer {
            get {
                return this.referrerField;
            }
            set {
                this.referrerField = value;
            }
        }
        
        public string SkinID {
            get {
                return this.skinIDField;
            }
            set {
                this.skinIDField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string BillingEqualsShipping {
            get {
                return this.billingEqualsShippingField;
            }
            set {
                this.billingEqualsShippingField = value;
            }
        }
        
        public string BillingLastName {
            get {
                return this.billingLastNameField;
            }
            set {
                this.billingLastNameField = value;
            }
        }
        
        public string BillingFirstName {
            get {
                return this.billingFirstNameField;
            }
            set {
                this.billingFirstNameField = value;
            }
        }
        
        public string BillingCompany {
            get {
                return this.billingCompanyField;
            }
            set {
                this.billingCompanyField = value;
            }
        }
        
        public string BillingAddress1 {
            get {
                return this.billingAddress1Field;
            }
            set {
                this.billingAddress1Field = value;
            }
        }
        
        public string BillingAddress2 {
            get {
                return this.billingAddress2Field;
            }
            set {
                this.billingAddress2Field = value;
            }
        }
        
        public string BillingSuite {
            get {
                return this.billingSuiteField;
            }
            set {
                this.billingSuiteField = value;
            }
        }
        
        public string BillingCity {
            get {
                return this.billingCityField;
            }
            set {
                this.billingCityField = value;
            }
        }
        
        public string BillingState {
            get {
                return this.billingStateField;
            }
            set {
                this.billingStateField = value;
            }
        }
        
        public string BillingZip {
            get {
                return this.billingZipField;
            }
            set {
                this.billingZipField = value;
            }
        }
        
        public string BillingCountry {
            get {
                return this.billingCountryField;
            }
            set {
                this.billingCountryField = value;
            }
        }
        
        public string BillingPhone {
            get {
                return this.billingPhoneField;
            }
            set {
                this.billingPhoneField = value;
            }
        }
        
        public string ShippingLastName {
            get {
                return this.shippingLastNameField;
            }
            set {
                this.shippingLastNameField = value;
            }
        }
        
        public string ShippingFirstName {
            get {
                return this.shippingFirstNameField;
            }
            set {
                this.shippingFirstNameField = value;
            }
        }
        
        public string ShippingCompany {
            get {
                return this.shippingCompanyField;
            }
            set {
                this.shippingCompanyField = value;
            }
        }
        
        public string ShippingResidenceType {
            get {
                return this.shippingResidenceTypeField;
            }
            set {
                this.shippingResidenceTypeField = value;
            }
        }
        
        public string ShippingAddress1 {
            get {
                return this.shippingAddress1Field;
            }
            set {
                this.shippingAddress1Field = value;
            }
        }
        
        public string ShippingAddress2 {
            get {
                return this.shippingAddress2Field;
            }
            set {
                this.shippingAddress2Field = value;
            }
        }
        
        public string ShippingSuite {
            get {
                return this.shippingSuiteField;
            }
            set {
                this.shippingSuiteField = value;
            }
        }
        
        public string ShippingCity {
            get {
                return this.shippingCityField;
            }
            set {
                this.shippingCityField = value;
            }
        }
        
        public string ShippingState {
            get {
                return this.shippingStateField;
            }
            set {
                this.shippingStateField = value;
            }
        }
        
        public string ShippingZip {
            get {
                return this.shippingZipField;
            }
            set {
                this.shippingZipField = value;
            }
        }
        
        public string ShippingCountry {
            get {
                return this.shippingCountryField;
            }
            set {
                this.shippingCountryField = value;
            }
        }
        
        public string ShippingMethodID {
            get {
                return this.shippingMethodIDField;
            }
            set {
                this.shippingMethodIDField = value;
            }
        }
        
        public string ShippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        public string ShippingPhone {
            get {
                return this.shippingPhoneField;
            }
            set {
                this.shippingPhoneField = value;
            }
        }
        
        public string ShippingCalculationID {
            get {
                return this.shippingCalculationIDField;
            }
            set {
                this.shippingCalculationIDField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string RegisterDate {
            get {
                return this.registerDateField;
            }
            set {
                this.registerDateField = value;
            }
        }
        
        public string AffiliateID {
            get {
                return this.affiliateIDField;
            }
            set {
                this.affiliateIDField = value;
            }
        }
        
        public string CouponCode {
            get {
                return this.couponCodeField;
            }
            set {
                this.couponCodeField = value;
            }
        }
        
        public string CouponType {
            get {
                return this.couponTypeField;
            }
            set {
                this.couponTypeField = value;
            }
        }
        
        public string CouponDescription {
            get {
                return this.couponDescriptionField;
            }
            set {
                this.couponDescriptionField = value;
            }
        }
        
        public decimal CouponDiscountAmount {
            get {
                return this.couponDiscountAmountField;
            }
            set {
                this.couponDiscountAmountField = value;
            }
        }
        
        public decimal CouponDiscountPercent {
            get {
                return this.couponDiscountPercentField;
            }
            set {
                this.couponDiscountPercentField = value;
            }
        }
        
        public string CouponIncludesFreeShipping {
            get {
                return this.couponIncludesFreeShippingField;
            }
            set {
                this.couponIncludesFreeShippingField = value;
            }
        }
        
        public string OkToEmail {
            get {
                return this.okToEmailField;
            }
            set {
                this.okToEmailField = value;
            }
        }
        
        public string Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string CardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        public string Last4 {
            get {
                return this.last4Field;
            }
            set {
                this.last4Field = value;
            }
        }
        
        public string CardExpirationMonth {
            get {
                return this.cardExpirationMonthField;
            }
            set {
                this.cardExpirationMonthField = value;
            }
        }
        
        public string CardExpirationYear {
            get {
                return this.cardExpirationYearField;
            }
            set {
                this.cardExpirationYearField = value;
            }
        }
        
        public string OrderSubtotal {
            get {
                return this.orderSubtotalField;
            }
            set {
                this.orderSubtotalField = value;
            }
        }
        
        public decimal OrderTax {
            get {
                return this.orderTaxField;
            }
            set {
                this.orderTaxField = value;
            }
        }
        
        public decimal OrderShippingCosts {
            get {
                return this.orderShippingCostsField;
            }
            set {
                this.orderShippingCostsField = value;
            }
        }
        
        public decimal OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
            }
        }
        
        public string PaymentGateway {
            get {
                return this.paymentGatewayField;
            }
            set {
                this.paymentGatewayField = value;
            }
        }
        
        public string AuthorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        public string AuthorizationPNREF {
            get {
                return this.authorizationPNREFField;
            }
            set {
                this.authorizationPNREFField = value;
            }
        }
        
        public string OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        public string LevelID {
            get {
                return this.levelIDField;
            }
            set {
                this.levelIDField = value;
            }
        }
        
        public string LevelName {
            get {
                return this.levelNameField;
            }
            set {
                this.levelNameField = value;
            }
        }
        
        public string LevelDiscountPercent {
            get {
                return this.levelDiscountPercentField;
            }
            set {
                this.levelDiscountPercentField = value;
            }
        }
        
        public string LevelDiscountAmount {
            get {
                return this.levelDiscountAmountField;
            }
            set {
                this.levelDiscountAmountField = value;
            }
        }
        
        public string LevelHasFreeShipping {
            get {
                return this.levelHasFreeShippingField;
            }
            set {
                this.levelHasFreeShippingField = value;
            }
        }
        
        public string LevelAllowsQuantityDiscounts {
            get {
                return this.levelAllowsQuantityDiscountsField;
            }
            set {
                this.levelAllowsQuantityDiscountsField = value;
            }
        }
        
        public string LevelHasNoTax {
            get {
                return this.levelHasNoTaxField;
            }
            set {
                this.levelHasNoTaxField = value;
            }
        }
        
        public string LevelAllowsCoupons {
            get {
                return this.levelAllowsCouponsField;
            }
            set {
                this.levelAllowsCouponsField = value;
            }
        }
        
        public string LevelDiscountsApplyToExtendedPrices {
            get {
                return this.levelDiscountsApplyToExtendedPricesField;
            }
            set {
                this.levelDiscountsApplyToExtendedPricesField = value;
            }
        }
        
        public string LastIPAddress {
            get {
                return this.lastIPAddressField;
            }
            set {
                this.lastIPAddressField = value;
            }
        }
        
        public string PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        public string OrderNotes {
            get {
                return this.orderNotesField;
            }
            set {
                this.orderNotesField = value;
            }
        }
        
        public string RecurringSubscriptionID {
            get {
                return this.recurringSubscriptionIDField;
            }
            set {
                this.recurringSubscriptionIDField = value;
            }
        }
        
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        public string DownloadEmailSentOn {
            get {
                return this.downloadEmailSentOnField;
            }
            set {
                this.downloadEmailSentOnField = value;
            }
        }
        
        public string ReceiptEmailSentOn {
            get {
                return this.receiptEmailSentOnField;
            }
            set {
                this.receiptEmailSentOnField = value;
            }
        }
        
        public string DistributorEmailSentOn {
            get {
                return this.distributorEmailSentOnField;
            }
            set {
                this.distributorEmailSentOnField = value;
            }
        }
        
        public string ShippingTrackingNumber {
            get {
                return this.shippingTrackingNumberField;
            }
            set {
                this.shippingTrackingNumberField = value;
            }
        }
        
        public string ShippedVIA {
            get {
                return this.shippedVIAField;
            }
            set {
                this.shippedVIAField = value;
            }
        }
        
        public string CustomerServiceNotes {
            get {
                return this.customerServiceNotesField;
            }
            set {
                this.customerServiceNotesField = value;
            }
        }
        
        public string RTShipRequest {
            get {
                return this.rTShipRequestField;
            }
            set {
                this.rTShipRequestField = value;
            }
        }
        
        public string RTShipResponse {
            get {
                return this.rTShipResponseField;
            }
            set {
                this.rTShipResponseField = value;
            }
        }
        
        public string TransactionState {
            get {
                return this.transactionStateField;
            }
            set {
                this.transactionStateField = value;
            }
        }
        
        public string AVSResult {
            get {
                return this.aVSResultField;
            }
            set {
                this.aVSResultField = value;
            }
        }
        
        public string CardinalLookupResult {
            get {
                return this.cardinalLookupResultField;
            }
            set {
                this.cardinalLookupResultField = value;
            }
        }
        
        public string CardinalAuthenticateResult {
            get {
                return this.cardinalAuthenticateResultField;
            }
            set {
                this.cardinalAuthenticateResultField = value;
            }
        }
        
        public string CardinalGatewayParms {
            get {
                return this.cardinalGatewayParmsField;
            }
            set {
                this.cardinalGatewayParmsField = value;
            }
        }
        
        public string AffiliateCommissionRecorded {
            get {
                return this.affiliateCommissionRecordedField;
            }
            set {
                this.affiliateCommissionRecordedField = value;
            }
        }

        public string OrderOptions
        {
            get
            {
                return this.orderOptionsField;
            }
            set
            {
                this.orderOptionsField = value;
            }
        }

        public decimal OrderWeight
        {
            get
            {
                return this.orderWeightField;
            }
            set
            {
                this.orderWeightField = value;
            }
        }
        
        public string eCheckBankABACode {
            get {
                return this.eCheckBankABACodeField;
            }
            set {
                this.eCheckBankABACodeField = value;
            }
        }
        
        public string eCheckBankAccountNumber {
            get {
                return this.eCheckBankAccountNumberField;
            }
            set {
                this.eCheckBankAccountNumberField = value;
            }
        }
        
        public string eCheckBankAccountType {
            get {
                return this.eCheckBankAccountTypeField;
            }
            set {
                this.eCheckBankAccountTypeField = value;
            }
        }
        
        public string eCheckBankName {
            get {
                return this.eCheckBankNameField;
            }
            set {
                this.eCheckBankNameField = value;
            }
        }
        
        public string eCheckBankAccountName {
            get {
                return this.eCheckBankAccountNameField;
            }
            set {
                this.eCheckBankAccountNameField = value;
            }
        }
        
        public string CarrierReportedRate {
            get {
                return this.carrierReportedRateField;
            }
            set {
                this.carrierReportedRateField = value;
            }
        }
        
        public string CarrierReportedWeight {
            get {
                return this.carrierReportedWeightField;
            }
            set {
                this.carrierReportedWeightField = value;
            }
        }
        
        public string LocaleSetting {
            get {
                return this.localeSettingField;
            }
            set {
                this.localeSettingField = value;
            }
        }
        
        public string FinalizationData {
            get {
                return this.finalizationDataField;
            }
            set {
                this.finalizationDataField = value;
            }
        }
        
        public string ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public string AlreadyConfirmed {
            get {
                return this.alreadyConfirmedField;
            }
            set {
                this.alreadyConfirmedField = value;
            }
        }
        
        public string CartType {
            get {
                return this.cartTypeField;
            }
            set {
                this.cartTypeField = value;
            }
        }
        
        public string THUB_POSTED_TO_ACCOUNTING {
            get {
                return this.tHUB_POSTED_TO_ACCOUNTINGField;
            }
            set {
                this.tHUB_POSTED_TO_ACCOUNTINGField = value;
            }
        }
        
        public string THUB_POSTED_DATE {
            get {
                return this.tHUB_POSTED_DATEField;
            }
            set {
                this.tHUB_POSTED_DATEField = value;
            }
        }
        
        public string THUB_ACCOUNTING_REF {
            get {
                return this.tHUB_ACCOUNTING_REFField;
            }
            set {
                this.tHUB_ACCOUNTING_REFField = value;
            }
        }
        
        public string ReadyToShip {
            get {
                return this.readyToShipField;
            }
            set {
                this.readyToShipField = value;
            }
        }
        
        public string IsPrinted {
            get {
                return this.isPrintedField;
            }
            set {
                this.isPrintedField = value;
            }
        }
        
        public string AuthorizedOn {
            get {
                return this.authorizedOnField;
            }
            set {
                this.authorizedOnField = value;
            }
        }
        
        public string CapturedOn {
            get {
                return this.capturedOnField;
            }
            set {
                this.capturedOnField = value;
            }
        }
        
        public string RefundedOn {
            get {
                return this.refundedOnField;
            }
            set {
                this.refundedOnField = value;
            }
        }
        
        public string VoidedOn {
            get {
                return this.voidedOnField;
            }
            set {
                this.voidedOnField = value;
            }
        }
        
        public string InventoryWasReduced {
            get {
                return this.inventoryWasReducedField;
            }
            set {
                this.inventoryWasReducedField = value;
            }
        }
        
        public decimal MaxMindFraudScore {
            get {
                return this.maxMindFraudScoreField;
            }
            set {
                this.maxMindFraudScoreField = value;
            }
        }
        
        public string MaxMindDetails {
            get {
                return this.maxMindDetailsField;
            }
            set {
                this.maxMindDetailsField = value;
            }
        }
        
        public string CardStartDate {
            get {
                return this.cardStartDateField;
            }
            set {
                this.cardStartDateField = value;
            }
        }
        
        public string CardIssueNumber {
            get {
                return this.cardIssueNumberField;
            }
            set {
                this.cardIssueNumberField = value;
            }
        }
        
        public string TransactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        public string Crypt {
            get {
                return this.cryptField;
            }
            set {
                this.cryptField = value;
            }
        }
        
        public string VATRegistrationID {
            get {
                return this.vATRegistrationIDField;
            }
            set {
                this.vATRegistrationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Item", IsNullable=false)]
        public AspDotNetStorefrontImportResultGetOrderItem[] OrderItems {
            get {
                return this.orderItemsField;
            }
            set {
                this.orderItemsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("KitItem", IsNullable = true)]
        public AspDotNetStorefrontImportResultGetOrderKitItem[] OrderKitDetail
        {
            get;
            set;
        }
 
        public object OrderPackDetail {
            get {
                return this.orderPackDetailField;
            }
            set {
                this.orderPackDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("OrderNumber")]
        public uint OrderNumber1 {
            get {
                return this.orderNumber1Field;
            }
            set {
                this.orderNumber1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShowCardNumber {
            get {
                return this.showCardNumberField;
            }
            set {
                this.showCardNumberField = value;
            }
        }
    }
}
