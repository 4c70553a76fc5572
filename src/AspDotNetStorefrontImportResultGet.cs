// The WSI reply classes that AspDotNetStorefrontImportResult.cs and the two Selteza files lack: the root
// AspDotNetStorefrontImportResult and the Get/GetProduct/Transaction parts the program reads (XmlSerializer,
// read by cConvert.XmlToWsiReply). Members: what the callers read.
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class AspDotNetStorefrontImportResult {

    [System.Xml.Serialization.XmlElementAttribute("Get")]
    public AspDotNetStorefrontImportResultGet[] Get { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("GetProduct")]
    public AspDotNetStorefrontImportResultGetProduct[] GetProduct { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Transaction")]
    public AspDotNetStorefrontImportResultTransaction[] Transaction { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("OrderManagement")]
    public AspDotNetStorefrontImportResultOrderManagement[] OrderManagement { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGet {

    [System.Xml.Serialization.XmlElementAttribute("Order")]
    public AspDotNetStorefrontImportResultGetOrder[] Order { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Manufacturer")]
    public AspDotNetStorefrontImportResultGetManufacturer[] Manufacturer { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("ShippingMethod")]
    public AspDotNetStorefrontImportResultGetShippingMethod[] ShippingMethod { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Category")]
    public AspDotNetStorefrontImportResultGetCategory[] Category { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Section")]
    public AspDotNetStorefrontImportResultGetSection[] Section { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("CustomerLevel")]
    public AspDotNetStorefrontImportResultGetCustomerLevel[] CustomerLevel { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetManufacturer {

    public string ManufacturerID { get; set; }

    public string ManufacturerGUID { get; set; }

    public string Name { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetShippingMethod {

    public string ShippingMethodID { get; set; }

    public string ShippingMethodGUID { get; set; }

    public string Name { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetCategory {

    public string CategoryID { get; set; }

    public string CategoryGUID { get; set; }

    public string Name { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetSection {

    public string SectionID { get; set; }

    public string SectionGUID { get; set; }

    public string Name { get; set; }

    public string ParentSectionID { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetOrderKitItem {

    public string ShoppingCartRecID { get; set; }

    public string ProductID { get; set; }

    public string ProductName { get; set; }

    public string KitGroupName { get; set; }

    public string KitItemName { get; set; }

    public string KitItemPriceDelta { get; set; }

    public string Quantity { get; set; }

    public string InventoryVariantID { get; set; }

    public string InventoryVariantSize { get; set; }

    public string InventoryVariantColor { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProduct {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUID { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Product")]
    public AspDotNetStorefrontImportResultGetProductProduct[] Product { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProduct {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUID { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Summary { get; set; }

    public string SKU { get; set; }

    public string Published { get; set; }

    public string IsFeatured { get; set; }

    public string RequiresRegistration { get; set; }

    public AspDotNetStorefrontImportResultGetProductProductMappings Mappings { get; set; }

    public AspDotNetStorefrontImportResultGetProductProductVariants Variants { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductMappings {

    [System.Xml.Serialization.XmlElementAttribute("Entity")]
    public AspDotNetStorefrontImportResultGetProductProductMappingsEntity[] Entity { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductMappingsEntity {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EntityType { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductVariants {

    [System.Xml.Serialization.XmlElementAttribute("Variant")]
    public AspDotNetStorefrontImportResultGetProductProductVariantsVariant[] Variant { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductVariantsVariant {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUID { get; set; }

    public decimal Price { get; set; }

    public string IsShipSeparately { get; set; }

    public string Inventory { get; set; }

    [System.Xml.Serialization.XmlArrayItemAttribute("Color", IsNullable=false)]
    public AspDotNetStorefrontImportResultGetProductProductVariantsVariantColor[] Colors { get; set; }

    [System.Xml.Serialization.XmlArrayItemAttribute("Size", IsNullable=false)]
    public AspDotNetStorefrontImportResultGetProductProductVariantsVariantSize[] Sizes { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductVariantsVariantColor {

    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultGetProductProductVariantsVariantSize {

    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultTransaction {

    [System.Xml.Serialization.XmlElementAttribute("Item")]
    public AspDotNetStorefrontImportResultTransactionItem[] Item { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportResultTransactionItem {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NodeType { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActionTaken { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ID { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string GUID { get; set; }
}
