namespace Selteza.ShipWorks.Stores.WebServices.AspDotNetStorefront
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AspDotNetStorefrontImportResultGetOrderItem {
        
        private uint orderNumberField;
        
        private string shoppingCartRecIDField;
        
        private long customerIDField;
        
        private string productIDField;
        
        private string variantIDField;
        
        private string quantityField;
        
        private string chosenColorField;
        
        private object chosenColorSKUModifierField;
        
        private string chosenSizeField;
        
        private object chosenSizeSKUModifierField;
        
        private string orderedProductNameField;
        
        private object orderedProductVariantNameField;
        
        private string orderedProductSKUField;
        
        private string orderedProductManufacturerPartNumberField;
        
        private object orderedProductWeightField;
        
        private decimal orderedProductPriceField;
        
        private string orderedProductRegularPriceField;
        
        private string orderedProductSalePriceField;
        
        private string orderedProductExtendedPriceField;
        
        private object orderedProductQuantityDiscountNameField;

        private string orderedProductQuantityDiscountIDField;
        
        private string orderedProductQuantityDiscountPercentField;
        
        private string isTaxableField;
        
        private string isShipSeparatelyField;

        private string isDownloadField;

        private object downloadLocationField;

        private string freeShippingField;
        
        private string isSecureAttachmentField;
        
        private object textOptionField;
        
        private string cartTypeField;
        
        private object subscriptionIntervalField;
        
        private string shippingAddressIDField;
        
        private string shippingDetailField;
        
        private string shippingMethodIDField;
        
        private string shippingMethodField;
        
        private object distributorIDField;
        
        private string giftRegistryForCustomerIDField;
        
        private object notesField;
        
        private object distributorEmailSentOnField;
        
        private object extensionDataField;
        
        private string sizeOptionPromptField;
        
        private string colorOptionPromptField;
        
        private object textOptionPromptField;
        
        private string createdOnField;
        
        private string subscriptionIntervalTypeField;
        
        private string customerEntersPriceField;
        
        private object customerEntersPricePromptField;

        private string isAKitField;

        private string isAPackField;

        private string isSystemField;

        private string taxClassIDField;

        private decimal taxRateField;
        
        public uint OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public string ShoppingCartRecID {
            get {
                return this.shoppingCartRecIDField;
            }
            set {
                this.shoppingCartRecIDField = value;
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
        
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public string VariantID {
            get {
                return this.variantIDField;
            }
            set {
                this.variantIDField = value;
            }
        }
        
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string ChosenColor {
            get {
                return this.chosenColorField;
            }
            set {
                this.chosenColorField = value;
            }
        }
        
        public object ChosenColorSKUModifier {
            get {
                return this.chosenColorSKUModifierField;
            }
            set {
                this.chosenColorSKUModifierField = value;
            }
        }
        
        public string ChosenSize {
            get {
                return this.chosenSizeField;
            }
            set {
                this.chosenSizeField = value;
            }
        }
        
        public object ChosenSizeSKUModifier {
            get {
                return this.chosenSizeSKUModifierField;
            }
            set {
                this.chosenSizeSKUModifierField = value;
            }
        }
        
        public string OrderedProductName {
            get {
                return this.orderedProductNameField;
            }
            set {
                this.orderedProductNameField = value;
            }
        }
        
        public object OrderedProductVariantName {
            get {
                return this.orderedProductVariantNameField;
            }
            set {
                this.orderedProductVariantNameField = value;
            }
        }
        
        public string OrderedProductSKU {
            get {
                return this.orderedProductSKUField;
            }
            set {
                this.orderedProductSKUField = value;
            }
        }
        
        public string OrderedProductManufacturerPartNumber {
            get {
                return this.orderedProductManufacturerPartNumberField;
            }
            set {
                this.orderedProductManufacturerPartNumberField = value;
            }
        }
        
        public object OrderedProductWeight {
            get {
                return this.orderedProductWeightField;
            }
            set {
                this.orderedProductWeightField = value;
            }
        }

        public decimal OrderedProductPrice
        {
            get
            {
                return this.orderedProductPriceField;
            }
            set
            {
                this.orderedProductPriceField = value;
            }
        }

        public string OrderedProductRegularPrice
        {
            get
            {
                return this.orderedProductRegularPriceField;
            }
            set
            {
                this.orderedProductRegularPriceField = value;
            }
        }

        public string OrderedProductSalePrice
        {
            get
            {
                return this.orderedProductSalePriceField;
            }
            set
            {
                this.orderedProductSalePriceField = value;
            }
        }

        public string OrderedProductExtendedPrice
        {
            get
            {
                return this.orderedProductExtendedPriceField;
            }
            set
            {
                this.orderedProductExtendedPriceField = value;
            }
        }
        
        public object OrderedProductQuantityDiscountName {
            get {
                return this.orderedProductQuantityDiscountNameField;
            }
            set {
                this.orderedProductQuantityDiscountNameField = value;
            }
        }

        public string OrderedProductQuantityDiscountID
        {
            get
            {
                return this.orderedProductQuantityDiscountIDField;
            }
            set
            {
                this.orderedProductQuantityDiscountIDField = value;
            }
        }

        public string OrderedProductQuantityDiscountPercent
        {
            get
            {
                return this.orderedProductQuantityDiscountPercentField;
            }
            set
            {
                this.orderedProductQuantityDiscountPercentField = value;
            }
        }
        
        public string IsTaxable {
            get {
                return this.isTaxableField;
            }
            set {
                this.isTaxableField = value;
            }
        }
        
        public string IsShipSeparately {
            get {
                return this.isShipSeparatelyField;
            }
            set {
                this.isShipSeparatelyField = value;
            }
        }
        
        public string IsDownload {
            get {
                return this.isDownloadField;
            }
            set {
                this.isDownloadField = value;
            }
        }
        
        public object DownloadLocation {
            get {
                return this.downloadLocationField;
            }
            set {
                this.downloadLocationField = value;
            }
        }

        public string FreeShipping
        {
            get
            {
                return this.freeShippingField;
            }
            set
            {
                this.freeShippingField = value;
            }
        }
        
        public string IsSecureAttachment {
            get {
                return this.isSecureAttachmentField;
            }
            set {
                this.isSecureAttachmentField = value;
            }
        }
        
        public object TextOption {
            get {
                return this.textOptionField;
            }
            set {
                this.textOptionField = value;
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
        
        public object SubscriptionInterval {
            get {
                return this.subscriptionIntervalField;
            }
            set {
                this.subscriptionIntervalField = value;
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
        
        public string ShippingDetail {
            get {
                return this.shippingDetailField;
            }
            set {
                this.shippingDetailField = value;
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
        
        public object DistributorID {
            get {
                return this.distributorIDField;
            }
            set {
                this.distributorIDField = value;
            }
        }
        
        public string GiftRegistryForCustomerID {
            get {
                return this.giftRegistryForCustomerIDField;
            }
            set {
                this.giftRegistryForCustomerIDField = value;
            }
        }
        
        public object Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public object DistributorEmailSentOn {
            get {
                return this.distributorEmailSentOnField;
            }
            set {
                this.distributorEmailSentOnField = value;
            }
        }
        
        public object ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public string SizeOptionPrompt {
            get {
                return this.sizeOptionPromptField;
            }
            set {
                this.sizeOptionPromptField = value;
            }
        }
        
        public string ColorOptionPrompt {
            get {
                return this.colorOptionPromptField;
            }
            set {
                this.colorOptionPromptField = value;
            }
        }
        
        public object TextOptionPrompt {
            get {
                return this.textOptionPromptField;
            }
            set {
                this.textOptionPromptField = value;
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
        
        public string SubscriptionIntervalType {
            get {
                return this.subscriptionIntervalTypeField;
            }
            set {
                this.subscriptionIntervalTypeField = value;
            }
        }

        public string CustomerEntersPrice
        {
            get
            {
                return this.customerEntersPriceField;
            }
            set
            {
                this.customerEntersPriceField = value;
            }
        }
        
        public object CustomerEntersPricePrompt {
            get {
                return this.customerEntersPricePromptField;
            }
            set {
                this.customerEntersPricePromptField = value;
            }
        }

        public string IsAKit
        {
            get
            {
                return this.isAKitField;
            }
            set
            {
                this.isAKitField = value;
            }
        }

        public string IsAPack
        {
            get
            {
                return this.isAPackField;
            }
            set
            {
                this.isAPackField = value;
            }
        }

        public string IsSystem
        {
            get
            {
                return this.isSystemField;
            }
            set
            {
                this.isSystemField = value;
            }
        }

        public string TaxClassID
        {
            get
            {
                return this.taxClassIDField;
            }
            set
            {
                this.taxClassIDField = value;
            }
        }

        public decimal TaxRate
        {
            get
            {
                return this.taxRateField;
            }
            set
            {
                this.taxRateField = value;
            }
        }
    }
}
