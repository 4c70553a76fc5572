using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetCustomer {
    
    private string customerIDField;
    
    private string customerGUIDField;
    
    private string customerLevelIDField;
    
    private string storeIDField;
    
    private string registerDateField;
    
    private string emailField;
    
    private string passwordField;
    
    private string saltKeyField;
    
    private string dateOfBirthField;
    
    private string genderField;
    
    private string firstNameField;
    
    private string lastNameField;
    
    private string notesField;
    
    private string skinIDField;
    
    private string phoneField;
    
    private string fAXField;
    
    private string affiliateIDField;
    
    private string referrerField;
    
    private string couponCodeField;
    
    private string okToEmailField;
    
    private string isAdminField;
    
    private string billingEqualsShippingField;
    
    private string lastIPAddressField;
    
    private string orderNotesField;
    
    private string subscriptionExpiresOnField;
    
    private string rTShipRequestField;
    
    private string rTShipResponseField;
    
    private string orderOptionsField;
    
    private string localeSettingField;
    
    private string microPayBalanceField;
    
    private string recurringShippingMethodIDField;
    
    private string recurringShippingMethodField;
    
    private string billingAddressIDField;
    
    private string shippingAddressIDField;
    
    private string giftRegistryGUIDField;
    
    private string giftRegistryIsAnonymousField;
    
    private string giftRegistryAllowSearchByOthersField;
    
    private string giftRegistryNickNameField;
    
    private string giftRegistryHideShippingAddressesField;
    
    private string cODCompanyCheckAllowedField;
    
    private string cODNet30AllowedField;
    
    private string extensionDataField;
    
    private string finalizationDataField;
    
    private string deletedField;
    
    private string createdOnField;
    
    private string over13CheckedField;
    
    private string currencySettingField;
    
    private string vATSettingField;
    
    private string vATRegistrationIDField;
    
    private string storeCCInDBField;
    
    private string isRegisteredField;
    
    private string lockedUntilField;
    
    private string adminCanViewCCField;
    
    private string pwdChangedField;
    
    private string badLoginCountField;
    
    private string lastBadLoginField;
    
    private string activeField;
    
    private string pwdChangeRequiredField;
    
    private string requestedPaymentMethodField;
    
    private string buySafeField;

    public string CustomerID {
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

    public string CustomerLevelID {
        get {
            return this.customerLevelIDField;
        }
        set {
            this.customerLevelIDField = value;
        }
    }

    public string StoreID {
        get {
            return this.storeIDField;
        }
        set {
            this.storeIDField = value;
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

    public string Email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }

    public string Password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }

    public string SaltKey {
        get {
            return this.saltKeyField;
        }
        set {
            this.saltKeyField = value;
        }
    }

    public string DateOfBirth {
        get {
            return this.dateOfBirthField;
        }
        set {
            this.dateOfBirthField = value;
        }
    }

    public string Gender {
        get {
            return this.genderField;
        }
        set {
            this.genderField = value;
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

    public string LastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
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

    public string SkinID {
        get {
            return this.skinIDField;
        }
        set {
            this.skinIDField = value;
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

    public string FAX {
        get {
            return this.fAXField;
        }
        set {
            this.fAXField = value;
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

    public string Referrer {
        get {
            return this.referrerField;
        }
        set {
            this.referrerField = value;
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

    public string OkToEmail {
        get {
            return this.okToEmailField;
        }
        set {
            this.okToEmailField = value;
        }
    }

    public string IsAdmin {
        get {
            return this.isAdminField;
        }
        set {
            this.isAdminField = value;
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

    public string LastIPAddress {
        get {
            return this.lastIPAddressField;
        }
        set {
            this.lastIPAddressField = value;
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

    public string SubscriptionExpiresOn {
        get {
            return this.subscriptionExpiresOnField;
        }
        set {
            this.subscriptionExpiresOnField = value;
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

    public string OrderOptions {
        get {
            return this.orderOptionsField;
        }
        set {
            this.orderOptionsField = value;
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

    public string MicroPayBalance {
        get {
            return this.microPayBalanceField;
        }
        set {
            this.microPayBalanceField = value;
        }
    }

    public string RecurringShippingMethodID {
        get {
            return this.recurringShippingMethodIDField;
        }
        set {
            this.recurringShippingMethodIDField = value;
        }
    }

    public string RecurringShippingMethod {
        get {
            return this.recurringShippingMethodField;
        }
        set {
            this.recurringShippingMethodField = value;
        }
    }

    public string BillingAddressID {
        get {
            return this.billingAddressIDField;
        }
        set {
            this.billingAddressIDField = value;
        }
    }

    public string ShippingAddressID {
        get {
            return this.shippingAddressIDField;
        }
        set {
            this.shippingAddressIDField = value;
        }
    }

    public string GiftRegistryGUID {
        get {
            return this.giftRegistryGUIDField;
        }
        set {
            this.giftRegistryGUIDField = value;
        }
    }

    public string GiftRegistryIsAnonymous {
        get {
            return this.giftRegistryIsAnonymousField;
        }
        set {
            this.giftRegistryIsAnonymousField = value;
        }
    }

    public string GiftRegistryAllowSearchByOthers {
        get {
            return this.giftRegistryAllowSearchByOthersField;
        }
        set {
            this.giftRegistryAllowSearchByOthersField = value;
        }
    }

    public string GiftRegistryNickName {
        get {
            return this.giftRegistryNickNameField;
        }
        set {
            this.giftRegistryNickNameField = value;
        }
    }

    public string GiftRegistryHideShippingAddresses {
        get {
            return this.giftRegistryHideShippingAddressesField;
        }
        set {
            this.giftRegistryHideShippingAddressesField = value;
        }
    }

    public string CODCompanyCheckAllowed {
        get {
            return this.cODCompanyCheckAllowedField;
        }
        set {
            this.cODCompanyCheckAllowedField = value;
        }
    }

    public string CODNet30Allowed {
        get {
            return this.cODNet30AllowedField;
        }
        set {
            this.cODNet30AllowedField = value;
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

    public string FinalizationData {
        get {
            return this.finalizationDataField;
        }
        set {
            this.finalizationDataField = value;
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

    public string CreatedOn {
        get {
            return this.createdOnField;
        }
        set {
            this.createdOnField = value;
        }
    }

    public string Over13Checked {
        get {
            return this.over13CheckedField;
        }
        set {
            this.over13CheckedField = value;
        }
    }

    public string CurrencySetting {
        get {
            return this.currencySettingField;
        }
        set {
            this.currencySettingField = value;
        }
    }

    public string VATSetting {
        get {
            return this.vATSettingField;
        }
        set {
            this.vATSettingField = value;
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

    public string StoreCCInDB {
        get {
            return this.storeCCInDBField;
        }
        set {
            this.storeCCInDBField = value;
        }
    }

    public string IsRegistered {
        get {
            return this.isRegisteredField;
        }
        set {
            this.isRegisteredField = value;
        }
    }

    public string LockedUntil {
        get {
            return this.lockedUntilField;
        }
        set {
            this.lockedUntilField = value;
        }
    }

    public string AdminCanViewCC {
        get {
            return this.adminCanViewCCField;
        }
        set {
            this.adminCanViewCCField = value;
        }
    }

    public string PwdChanged {
        get {
            return this.pwdChangedField;
        }
        set {
            this.pwdChangedField = value;
        }
    }

    public string BadLoginCount {
        get {
            return this.badLoginCountField;
        }
        set {
            this.badLoginCountField = value;
        }
    }

    public string LastBadLogin {
        get {
            return this.lastBadLoginField;
        }
        set {
            this.lastBadLoginField = value;
        }
    }

    public string Active {
        get {
            return this.activeField;
        }
        set {
            this.activeField = value;
        }
    }

    public string PwdChangeRequired {
        get {
            return this.pwdChangeRequiredField;
        }
        set {
            this.pwdChangeRequiredField = value;
        }
    }

    public string RequestedPaymentMethod {
        get {
            return this.requestedPaymentMethodField;
        }
        set {
            this.requestedPaymentMethodField = value;
        }
    }

    public string BuySafe {
        get {
            return this.buySafeField;
        }
        set {
            this.buySafeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetCustomerLevel {
    
    private string customerLevelIDField;
    
    private string customerLevelGUIDField;
    
    private string nameField;
    
    private string levelDiscountPercentField;
    
    private string levelDiscountAmountField;
    
    private string levelHasFreeShippingField;
    
    private string levelAllowsQuantityDiscountsField;
    
    private string levelHasNoTaxField;
    
    private string levelAllowsCouponsField;
    
    private string levelDiscountsApplyToExtendedPricesField;
    
    private string levelAllowsPOField;
    
    private string displayOrderField;
    
    private string parentCustomerLevelIDField;
    
    private string sENameField;
    
    private string extensionDataField;
    
    private string deletedField;
    
    private string createdOnField;
    
    private string skinIDField;
    
    private string templateNameField;
    
    private string updatedOnField;

    public string CustomerLevelID {
        get {
            return this.customerLevelIDField;
        }
        set {
            this.customerLevelIDField = value;
        }
    }

    public string CustomerLevelGUID {
        get {
            return this.customerLevelGUIDField;
        }
        set {
            this.customerLevelGUIDField = value;
        }
    }

    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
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

    public string LevelAllowsPO {
        get {
            return this.levelAllowsPOField;
        }
        set {
            this.levelAllowsPOField = value;
        }
    }

    public string DisplayOrder {
        get {
            return this.displayOrderField;
        }
        set {
            this.displayOrderField = value;
        }
    }

    public string ParentCustomerLevelID {
        get {
            return this.parentCustomerLevelIDField;
        }
        set {
            this.parentCustomerLevelIDField = value;
        }
    }

    public string SEName {
        get {
            return this.sENameField;
        }
        set {
            this.sENameField = value;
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

    public string Deleted {
        get {
            return this.deletedField;
        }
        set {
            this.deletedField = value;
        }
    }

    public string CreatedOn {
        get {
            return this.createdOnField;
        }
        set {
            this.createdOnField = value;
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

    public string TemplateName {
        get {
            return this.templateNameField;
        }
        set {
            this.templateNameField = value;
        }
    }

    public string UpdatedOn {
        get {
            return this.updatedOnField;
        }
        set {
            this.updatedOnField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultOrderManagement {
    
    private string orderNumberField;
    
    private string actionField;
    
    private string statusField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string OrderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Action {
        get {
            return this.actionField;
        }
        set {
            this.actionField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
}
