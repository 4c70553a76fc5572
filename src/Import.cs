using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportGet {
    
    private string xmlPackageField;
    
    private string orderByField;
    
    private AspDotNetStorefrontImportGetCriteria[] criteriaField;
    
    private string tableField;
    
    private string nameField;

    public string XmlPackage {
        get {
            return this.xmlPackageField;
        }
        set {
            this.xmlPackageField = value;
        }
    }

    public string OrderBy {
        get {
            return this.orderByField;
        }
        set {
            this.orderByField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Criteria")]
    public AspDotNetStorefrontImportGetCriteria[] Criteria {
        get {
            return this.criteriaField;
        }
        set {
            this.criteriaField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Table {
        get {
            return this.tableField;
        }
        set {
            this.tableField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontImportGetCriteria {
    
    private byte isNewField;
    
    private bool isNewFieldSpecified;
    
    private int productIDField;
    
    private bool productIDFieldSpecified;
    
    private uint orderNumberField;
    
    private bool orderNumberFieldSpecified;
    
    private int customerIDField;
    
    private bool customerIDFieldSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte IsNew {
        get {
            return this.isNewField;
        }
        set {
            this.isNewField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsNewSpecified {
        get {
            return this.isNewFieldSpecified;
        }
        set {
            this.isNewFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ProductID {
        get {
            return this.productIDField;
        }
        set {
            this.productIDField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProductIDSpecified {
        get {
            return this.productIDFieldSpecified;
        }
        set {
            this.productIDFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint OrderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OrderNumberSpecified {
        get {
            return this.orderNumberFieldSpecified;
        }
        set {
            this.orderNumberFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int CustomerID {
        get {
            return this.customerIDField;
        }
        set {
            this.customerIDField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CustomerIDSpecified {
        get {
            return this.customerIDFieldSpecified;
        }
        set {
            this.customerIDFieldSpecified = value;
        }
    }
}
