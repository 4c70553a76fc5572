using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontProductFilter {
    
    private string actionField;
    
    private AspDotNetStorefrontProductFilterAttributes[] attributesField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Action {
        get {
            return this.actionField;
        }
        set {
            this.actionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Attributes")]
    public AspDotNetStorefrontProductFilterAttributes[] Attributes {
        get {
            return this.attributesField;
        }
        set {
            this.attributesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontProductFilterAttributes {
    
    private AspDotNetStorefrontProductFilterAttributesAttribute[] attributeField;

    [System.Xml.Serialization.XmlElementAttribute("Attribute")]
    public AspDotNetStorefrontProductFilterAttributesAttribute[] Attribute {
        get {
            return this.attributeField;
        }
        set {
            this.attributeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class AspDotNetStorefrontProductFilterAttributesAttribute {
    
    private string nameField;
    
    private string parentAttributeNameField;
    
    private string productIDField;

    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    public string ParentAttributeName {
        get {
            return this.parentAttributeNameField;
        }
        set {
            this.parentAttributeNameField = value;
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
}
