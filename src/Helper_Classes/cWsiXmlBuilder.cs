/*
 * Builds the XML request strings for a web storefront import interface: product lookups, table
 * lookups, product adds and updates with price levels, mappings and images, category and section
 * changes, stock levels and order status changes. Most public Build methods create a fresh
 * XmlDocument and root it in the element from MakeHeaderElem. Write operations usually go inside a
 * Transaction element, which is filled through the private Make and BuildAdd helpers, and
 * XmlToString then turns the document into indented text. Product builders send an update when the
 * field's WebId is non-empty and a full add otherwise. The update builders read the change flags
 * on InvWebField and InvWebPriceLevel objects and clear each flag as its value is written, so
 * building a request changes those objects and a repeated build sends less.
 * BuildWebShippingMethodXml uses its own root and declaration, and BuildBasicXml returns a
 * document rather than a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using Model.InvSetup;

namespace WebOrderModule.Helper_Classes
{
  /// <summary>
  /// Holds no fields, so one instance can build any number of requests. Its only side effects are
  /// clearing change flags on the entities passed in, writing trace lines, and, in
  /// BuildProductUpdateMultiXml, querying through the supplied PersistenceManager.
  /// </summary>
  class cWsiXmlBuilder
  {
    public cWsiXmlBuilder()
    {

    }

    /// <summary>
    /// Requests several products by ID in one document. Each string in mNewWebItemIds becomes a
    /// GetProduct element with IncludeVariants="true", in list order. The list must hold only
    /// strings, because the foreach casts each entry and throws InvalidCastException otherwise. An
    /// empty list yields just the root element.
    /// </summary>
    public string BuildGetProductNewWebItemXml(ArrayList mNewWebItemIds)
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      // MakeHeaderElem only creates the root, so the caller must append it. An XmlDocument accepts
      // a single root element, so each request needs its own document.
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      foreach (string productId in mNewWebItemIds)
      {
        aspDotNetStorefrontImportElem.AppendChild(MakeGetProductIdElem(doc, productId, "true"));
      }

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Asks for the whole product table with one Get element (Table="Product", Name="allProducts")
    /// built by the one-argument MakeGetProductIdElem overload, which writes no product ID.
    /// </summary>
    public string BuildGetProductXml_All()
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeGetProductIdElem(doc, "true"));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Convenience form that always requests variants. It forwards to the two-argument overload
    /// with includeVariants set to "true".
    /// </summary>
    public string BuildGetProductNewWebItemXml(string webId)
    {
      return BuildGetProductNewWebItemXml(webId, "true");
    }

    /// <summary>
    /// Requests one product by webId. includeVariants is compared with the exact lowercase string
    /// "true". Any other value, such as "True" or "false", leaves the IncludeVariants attribute out
    /// rather than writing a false value.
    /// </summary>
    public string BuildGetProductNewWebItemXml(string webId, string includeVariants)
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeGetProductIdElem(doc, webId, includeVariants));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Requests products by entity rather than by product ID. The GetProduct element carries a
    /// ForEntityType attribute taken from vField.WebCategoryId and has no ID attribute. A null
    /// WebCategoryId becomes an empty attribute through MakeXmlAttribute.
    /// </summary>
    public string BuildGetProductVerifyWebItem(InvWebField vField, string includeVariants)
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeGetProductIdElem(doc, vField, includeVariants));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Fetches only the CustomerLevel table. BuildGetTableXml sends the same request alongside the
    /// other lookup tables.
    /// </summary>
    public string BuildGetCustomerLevelXml()
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "CustomerLevel", "GetCustLevel"));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Bundles five lookup requests into one document: manufacturers, shipping methods, categories,
    /// sections and customer levels, as sibling Get elements in that order.
    /// </summary>
    public string BuildGetTableXml()
    {
      string result = "";

      // Create main xml doc
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "Manufacturer", "getManufacturer"));
      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "ShippingMethod", "getShipMethod"));
      // The Category and Section requests each carry a Criteria child, which comes out as a
      // Criteria element with Deleted="0". The other three requests have no criteria.
      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "Category", "getCategory", "Deleted", "0"));
      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "Section", "getSection", "Deleted", "0"));
      aspDotNetStorefrontImportElem.AppendChild(MakeGetTableElem(doc, "CustomerLevel", "GetCustLevel"));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Builds an add or an update for one product without price levels, mappings or images. The
    /// product element sits inside a Transaction element under the root.
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      // A non-empty WebId means the product is already known by ID, so only changed fields are
      // sent as an update. An empty WebId produces a full Product Add. A null WebId is not equal
      // to "" and therefore takes the update branch.
      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Same add-or-update choice as the single-field form, but priceLevels is passed through. The
    /// update can then send customer-level mappings and extended prices, and the add can put them
    /// on the new variant.
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, EntityList<InvWebPriceLevel> priceLevels)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, priceLevels));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField, priceLevels));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Adds mappingList. Its non-deleted entries become the Mappings children in both branches. In
    /// the update branch the Mappings element also carries AutoCleanup="true".
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, priceLevels, mappingList));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField, priceLevels, mappingList));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Image form that takes Base64 strings, where an empty string means no image of that size. The
    /// strings are passed only to the update branch, which writes each non-empty one with Extension
    /// "jpeg".
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, string imageBase64Icon, string imageBase64Medium, string imageBase64Large)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, imageBase64Icon, imageBase64Medium, imageBase64Large));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Image form that takes cImageName objects, where null means no image of that size. A non-null
    /// image is written only when its ImageChanged is set, and its own ImageExt becomes the
    /// Extension.
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, imageIcon, imageMedium, imageLarge));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Combines cImageName images with price levels. In the update branch the price-level mappings
    /// go inside the Mappings element, and that element is written only when the manufacturer,
    /// category or section flag is set.
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge, EntityList<InvWebPriceLevel> priceLevels)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, imageIcon, imageMedium, imageLarge, priceLevels));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField, priceLevels));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Fullest form, taking images, price levels and mappings. Both branches receive every
    /// argument.
    /// </summary>
    public string BuildProductUpdateXml(InvWebField wField, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      if (wField.WebId != "")
        transactionElem.AppendChild(MakeProductUpdateElem(doc, wField, imageIcon, imageMedium, imageLarge, priceLevels, mappingList));
      else
        transactionElem.AppendChild(BuildAddProductElem(doc, wField, imageIcon, imageMedium, imageLarge, priceLevels, mappingList));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Builds one Transaction holding an update for every listed field that has a variant. Each
    /// field's price levels and mappings are loaded through pPersMgr. Unlike the single-item
    /// builders, each update carries the product's full name, mappings and price rather than only
    /// its changed fields.
    /// </summary>
    public string BuildProductUpdateMultiXml(PersistenceManager pPersMgr, EntityList<InvWebField> webFieldItems)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      foreach (InvWebField field in webFieldItems)
      {
        // Each item has its own try block. A failure on one field is written to the trace, that
        // field is skipped, and the loop goes on. The product element is appended only after
        // MakeProductUpdateElemMulti returns, so a failing item leaves no partial element in the
        // document.
        try
        {
          // Fields with a null or empty VariantId are skipped with a trace line naming their
          // WebSku, because the variant update is addressed by that ID.
          if (field.VariantId != null && field.VariantId != "")
          {

            // Get the price levels
            EntityList<InvWebPriceLevel> el = new EntityList<InvWebPriceLevel>();
            // Price levels are filtered on the current cCompany.CompanyCode, this field's Id and
            // Deleted = false, and are read with QueryStrategy.Normal. ReplaceRange fills the new,
            // empty list with the results.
            RdbQuery q = new RdbQuery(typeof(InvWebPriceLevel));
            q.AddClause(InvWebPriceLevel.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(InvWebPriceLevel.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, field.Id);
            q.AddClause(InvWebPriceLevel.DeletedEntityColumn, EntityQueryOp.EQ, false);
            el.ReplaceRange(pPersMgr.GetEntities<InvWebPriceLevel>(q, QueryStrategy.Normal));

            // Get the mapping items
            EntityList<InvWebMapping> el2 = new EntityList<InvWebMapping>();
            // Mappings use the same three filters but QueryStrategy.CacheOnly, so only
            // InvWebMapping entities already loaded into pPersMgr are found. If none were loaded,
            // the list is empty and the product carries no entity mappings.
            RdbQuery q2 = new RdbQuery(typeof(InvWebMapping));
            q2.AddClause(InvWebMapping.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q2.AddClause(InvWebMapping.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, field.Id);
            q2.AddClause(InvWebMapping.DeletedEntityColumn, EntityQueryOp.EQ, false);
            el2.ReplaceRange(pPersMgr.GetEntities<InvWebMapping>(q2, QueryStrategy.CacheOnly));

            // Both lists go to the four-argument MakeProductUpdateElemMulti. The product's
            // mappings therefore come from the mapping query, not from the field's own
            // manufacturer, category and section IDs.
            transactionElem.AppendChild(MakeProductUpdateElemMulti(doc, field, el, el2));
          }
          else
          {
            TraceFns.WriteLineIf(true, "No Variant Set On This Item. WebSKU: " + field.WebSku);
          }
        }
        catch (Exception exc)
        {
          TraceFns.WriteLineIf(true, "Exception adding Item to WSI request. Message: " + exc.Message);
        }
      }

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    public string BuildAttributeAddUpdate()
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement productFilterElem = doc.CreateElement("ProductFilter");
      aspDotNetStorefrontImportElem.AppendChild(productFilterElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      productFilterElem.Attributes.Append(MakeXmlAttribute(doc, "Action", "Add"));

      return result;
    }

    //
    // Category/Section
    //
    public string BuildCategoryAddUpdate(cWebCategory pCategory, string pAction)
    {
      // Sends one Category entity with the given action, the category's GUID and its Name.
      // ResetCache is appended after the Transaction as a sibling under the root, so it follows
      // the entity change in document order.
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      // Only the GUID, Name and action are sent. pAction is written as given, without trimming.
      transactionElem.AppendChild(MakeEntityCategoryElem(doc, "Category", pCategory.GUID, pCategory.Name, pAction));

      aspDotNetStorefrontImportElem.AppendChild(MakeResetCacheElem(doc));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Same shape as BuildCategoryAddUpdate but with EntityType "Section". The section's
    /// ParentSectionID is passed on and becomes a child element only when it is non-empty.
    /// </summary>
    public string BuildSectionAddUpdate(cWebSection pCategory, string pAction)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      string parentId = pCategory.ParentSectionID;
      transactionElem.AppendChild(MakeEntityCategoryElem(doc, "Section", pCategory.GUID, pCategory.Name, pAction, parentId));

      aspDotNetStorefrontImportElem.AppendChild(MakeResetCacheElem(doc));

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    //
    // Misc
    //
    public string BuildProductInvUpdateXml(EntityList<InvWebField> wFields)
    {
      // Sends stock levels for many products in one Transaction. Each field becomes a Product and
      // Variant Update carrying only an Inventory value taken from TempQty. An empty list produces
      // an empty Transaction.
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      foreach (InvWebField wField in wFields)
      {
        transactionElem.AppendChild(MakeProductInvUpdateElem(doc, wField));
      }

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Marks each order as no longer new. Each header gets one Set element on the Orders table,
    /// addressed by its OrderNumber and setting IsNew to False, in list order.
    /// </summary>
    public string BuildOrderIsNewUpdateXml(EntityList<WebOrderHeader> pHeaders)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      foreach (WebOrderHeader header in pHeaders)
      {
        transactionElem.AppendChild(MakeOrderIsNewUpdateElem(doc, header));
      }

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Marks a single order as shipped. The OrderManagement element goes directly under the root
    /// with no Transaction wrapper, unlike the product and order-flag updates.
    /// </summary>
    public string BuildOrderShippingUpdateXml(WebOrderHeader pHeader)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      doc.AppendChild(aspDotNetStorefrontImportElem);

      aspDotNetStorefrontImportElem.AppendChild(MakeOrderShipElem(doc, pHeader));

      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// List form of the shipping update: one OrderManagement element per header, in list order, all
    /// under the same root. An empty list yields only the root.
    /// </summary>
    public string BuildOrderShippingUpdateXml(EntityList<WebOrderHeader> pHeaders)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = MakeHeaderElem(doc);

      doc.AppendChild(aspDotNetStorefrontImportElem);

      foreach (WebOrderHeader header in pHeaders)
      {
        aspDotNetStorefrontImportElem.AppendChild(MakeOrderShipElem(doc, header));
      }

      //Convert XmlDocument To String
      result = XmlToString(doc);

      return result;
    }

    /// <summary>
    /// Serializes shipping methods into a document of its own rather than an import request. The
    /// root is cWebShippingMethod with one Method child per entry. Each entry of pMethods must be a
    /// cWebShippingMethod, or the foreach cast throws.
    /// </summary>
    public string BuildWebShippingMethodXml(ArrayList pMethods)
    {
      string result = "";

      XmlDocument doc = new XmlDocument();
      XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
      XmlElement rootElem = doc.CreateElement("cWebShippingMethod");

      foreach (cWebShippingMethod method in pMethods)
      {
        rootElem.AppendChild(MakeWebShippingMethodElem(doc, method));
      }

      // The declaration is appended before the root because XmlDocument accepts a declaration only
      // as its first child node. The Method children were attached to rootElem while it was still
      // detached, so the whole tree is added in one step.
      doc.AppendChild(decl);
      doc.AppendChild(rootElem);

      result = XmlToString(doc);

      return result;
    }

    //
    // Main Helper Methods
    //
    private string XmlToString(XmlDocument xml)
    {
      // Writes every node of the document, including a declaration if there is one, through an
      // indenting XmlTextWriter into a StringWriter. The text is then read from the StringWriter
      // once WriteTo has returned.
      string result = "";

      System.IO.StringWriter strWriter = new System.IO.StringWriter();

      XmlTextWriter xtw = new XmlTextWriter(strWriter);
      xtw.Formatting = Formatting.Indented;
      xml.WriteTo(xtw);
      result = strWriter.ToString();

      return result;
    }

    /// <summary>
    /// Creates the root element used by the import requests, with Verbose="false". It is returned
    /// detached, so each caller appends it itself. BuildBasicXml builds the same root inline
    /// instead of calling here.
    /// </summary>
    private XmlElement MakeHeaderElem(XmlDocument doc)
    {
      XmlElement aspDotNetStorefrontImportElem = doc.CreateElement("AspDotNetStorefrontImport");
      XmlAttribute aspDotNetStorefrontImportAttr = doc.CreateAttribute("Verbose");
      aspDotNetStorefrontImportAttr.InnerText = "false";
      aspDotNetStorefrontImportElem.Attributes.Append(aspDotNetStorefrontImportAttr);
      return aspDotNetStorefrontImportElem;
    }

    /// <summary>
    /// Sets tagVal through InnerText, so characters such as &lt; and &amp; are escaped in the
    /// output rather than read as markup.
    /// </summary>
    private XmlElement MakeSimpleElem(XmlDocument doc, string tagName, string tagVal)
    {
      XmlElement elem = doc.CreateElement(tagName);
      elem.InnerText = tagVal;
      return elem;
    }

    /// <summary>
    /// Unlike the helpers that set attribute text directly, this one trims the value first. A null
    /// tagVal makes Trim throw, and the catch turns that into empty text, so the attribute is still
    /// written. Example: " Add " becomes Add, and null becomes an empty value.
    /// </summary>
    private static XmlAttribute MakeXmlAttribute(XmlDocument doc, string tagName, string tagVal)
    {
      XmlAttribute attrib = doc.CreateAttribute(tagName);

      try { attrib.InnerText = tagVal.Trim(); }
      catch { attrib.InnerText = ""; }
      

      return attrib;
    }

    /// <summary>
    /// Puts tagVal in a CDATA section, so markup inside summaries and descriptions is written
    /// without entity escaping.
    /// </summary>
    private XmlElement MakeCDataElem(XmlDocument doc, string tagName, string tagVal)
    {
      XmlElement elem = doc.CreateElement(tagName);
      XmlCDataSection cData = doc.CreateCDataSection(tagVal);
      elem.AppendChild(cData);
      return elem;
    }

    /// <summary>
    /// Creates an element with only an Action attribute, set without trimming. The add builders use
    /// it for their Product and Variant elements.
    /// </summary>
    private XmlElement MakeComplexElem(XmlDocument doc, string tagName, string pAction)
    {
      XmlElement elem = doc.CreateElement(tagName);
      XmlAttribute attr = doc.CreateAttribute("Action");
      attr.InnerText = pAction;
      elem.Attributes.Append(attr);
      return elem;
    }
    /// <summary>
    /// Adds an ID attribute after Action. Both values are written as given, so an empty pId still
    /// produces ID="".
    /// </summary>
    private XmlElement MakeComplexElem(XmlDocument doc, string tagName, string pAction, string pId)
    {
      XmlElement elem = doc.CreateElement(tagName);
      XmlAttribute attrAction = doc.CreateAttribute("Action");
      attrAction.InnerText = pAction;
      elem.Attributes.Append(attrAction);
      XmlAttribute attrId = doc.CreateAttribute("ID");
      attrId.InnerText = pId;
      elem.Attributes.Append(attrId);
      return elem;
    }

    /// <summary>
    /// Writes Action, an optional GUID and ID, all through MakeXmlAttribute, so values are trimmed
    /// and null becomes empty. The GUID is skipped only for the exact empty string. A null GUID
    /// passes the check and is written as GUID="".
    /// </summary>
    private XmlElement MakeComplexElem(XmlDocument doc, string tagName, string pAction, string pGuid, string pId)
    {
      XmlElement elem = doc.CreateElement(tagName);

      // Action
      elem.Attributes.Append(MakeXmlAttribute(doc, "Action", pAction));

      // GUID
      if (pGuid != "")
      {
        elem.Attributes.Append(MakeXmlAttribute(doc, "GUID", pGuid));
      }

      // ID
      elem.Attributes.Append(MakeXmlAttribute(doc, "ID", pId));

      return elem;
    }

    /// <summary>
    /// Builds a Set element that addresses one row of a table by ID. Callers add the column values
    /// to change as child elements.
    /// </summary>
    private XmlElement MakeSetElem(XmlDocument doc, string tableName, string pId)
    {
      XmlElement e = doc.CreateElement("Set");
      XmlAttribute attrTable = doc.CreateAttribute("Table");
      attrTable.InnerText = tableName;
      e.Attributes.Append(attrTable);
      XmlAttribute attrId = doc.CreateAttribute("ID");
      attrId.InnerText = pId;
      e.Attributes.Append(attrId);
      return e;
    }

    /// <summary>
    /// Builds an element identified by both a Name and an ID attribute. The add builders use it for
    /// the ProductType and SalesPrompt references, with literal values.
    /// </summary>
    private XmlElement MakeNameIdElem(XmlDocument doc, string tagName, string pName, string pId)
    {
      XmlElement elem = doc.CreateElement(tagName);
      XmlAttribute attrName = doc.CreateAttribute("Name");
      attrName.InnerText = pName;
      elem.Attributes.Append(attrName);
      XmlAttribute attrId = doc.CreateAttribute("ID");
      attrId.InnerText = pId;
      elem.Attributes.Append(attrId);
      return elem;
    }

    /// <summary>
    /// References an existing entity by ID inside a product's Mappings. EntityType is either
    /// Manufacturer, Category or Section, or a mapping's MappingType. Values are set without
    /// trimming.
    /// </summary>
    private XmlElement MakeEntityElem(XmlDocument doc, string entityType, string pId)
    {
      XmlElement elem = doc.CreateElement("Entity");
      XmlAttribute attrEntityType = doc.CreateAttribute("EntityType");
      attrEntityType.InnerText = entityType;
      elem.Attributes.Append(attrEntityType);
      XmlAttribute attrName = doc.CreateAttribute("ID");
      attrName.InnerText = pId;
      elem.Attributes.Append(attrName);
      return elem;
    }

    /// <summary>
    /// Alternative entity reference that identifies the entity by Name and XPath instead of by ID.
    /// </summary>
    private XmlElement MakeEntityElem(XmlDocument doc, string entityType, string pName, string xPath)
    {
      XmlElement elem = doc.CreateElement("Entity");
      XmlAttribute attrEntityType = doc.CreateAttribute("EntityType");
      attrEntityType.InnerText = entityType;
      elem.Attributes.Append(attrEntityType);
      XmlAttribute attrName = doc.CreateAttribute("Name");
      attrName.InnerText = pName;
      elem.Attributes.Append(attrName);
      XmlAttribute attrXPath = doc.CreateAttribute("XPath");
      attrXPath.InnerText = xPath;
      elem.Attributes.Append(attrXPath);
      return elem;
    }

    /// <summary>
    /// Builds a Category or Section change. Action and GUID are attributes, while Name and the
    /// optional ParentSectionID are child elements. ParentSectionID is left out when parentId keeps
    /// its default empty string, which is how category requests omit it.
    /// </summary>
    private XmlElement MakeEntityCategoryElem(XmlDocument doc, string entityType, string pGUID, string pName, string pAction, string parentId = "")
    {
      XmlElement elem = doc.CreateElement("Entity");
      XmlAttribute attrEntityType = doc.CreateAttribute("EntityType");
      attrEntityType.InnerText = entityType;
      elem.Attributes.Append(attrEntityType);
      XmlAttribute actionType = doc.CreateAttribute("Action");
      actionType.InnerText = pAction;
      elem.Attributes.Append(actionType);
      XmlAttribute attrGUID = doc.CreateAttribute("GUID");
      attrGUID.InnerText = pGUID;
      elem.Attributes.Append(attrGUID);

      XmlElement attrName = doc.CreateElement("Name");
      attrName.InnerText = pName;
      elem.AppendChild(attrName);

      if (parentId != "")
      {
        XmlElement attrParentId = doc.CreateElement("ParentSectionID");
        attrParentId.InnerText = parentId;
        elem.AppendChild(attrParentId);  
      }      

      return elem;
    }


    /// <summary>
    /// Builds one image element named after its size: Icon, Medium or Large. The Base64 text goes
    /// in through InnerText. Every caller passes the string "false" for Delete.
    /// </summary>
    private XmlElement MakeEntityElemImage(XmlDocument doc, string imageType, string extensionType, string deleteType, string imageBase64)
    {
      XmlElement elem = doc.CreateElement(imageType);
      XmlAttribute attrExtension = doc.CreateAttribute("Extension");
      attrExtension.InnerText = extensionType;
      elem.Attributes.Append(attrExtension);
      XmlAttribute attrDelete = doc.CreateAttribute("Delete");
      attrDelete.InnerText = deleteType;
      elem.Attributes.Append(attrDelete);
      elem.InnerText = imageBase64;
      return elem;
    }

    /// <summary>
    /// Requests all products with a named Get on the Product table rather than a GetProduct
    /// element. No product ID is written.
    /// </summary>
    private XmlElement MakeGetProductIdElem(XmlDocument doc, string includeVariants)
    {
      XmlElement elem = doc.CreateElement("Get");
      elem.Attributes.Append(MakeXmlAttribute(doc, "Table", "Product"));
      elem.Attributes.Append(MakeXmlAttribute(doc, "Name", "allProducts"));

      return elem;
    }


    /// <summary>
    /// Builds a GetProduct request for one ID. When includeVariants is exactly "true", the
    /// IncludeVariants attribute is added with that same value. For any other string the element
    /// carries only its ID.
    /// </summary>
    private XmlElement MakeGetProductIdElem(XmlDocument doc, string productId, string includeVariants)
    {
      XmlElement elem = doc.CreateElement("GetProduct");
      XmlAttribute attrProdId = doc.CreateAttribute("ID");
      attrProdId.InnerText = productId;
      elem.Attributes.Append(attrProdId);

      if (includeVariants == "true")
      {
        XmlAttribute attrIncludeVariants = doc.CreateAttribute("IncludeVariants");
        attrIncludeVariants.InnerText = includeVariants;
        elem.Attributes.Append(attrIncludeVariants);
      }

      return elem;
    }

    /// <summary>
    /// Builds a GetProduct request scoped by ForEntityType, taken from the field's WebCategoryId,
    /// instead of by product ID. IncludeVariants follows the same exact "true" rule as the ID form.
    /// </summary>
    private XmlElement MakeGetProductIdElem(XmlDocument doc, InvWebField vField, string includeVariants)
    {
      XmlElement elem = doc.CreateElement("GetProduct");

      elem.Attributes.Append(MakeXmlAttribute(doc, "ForEntityType", vField.WebCategoryId));

      if (includeVariants == "true")
      {
        elem.Attributes.Append(MakeXmlAttribute(doc, "IncludeVariants", includeVariants));
      }

      return elem;
    }

    /// <summary>
    /// Builds a named Get request against one table. MakeXmlAttribute trims the Table and Name
    /// values.
    /// </summary>
    private XmlElement MakeGetTableElem(XmlDocument doc, string tableName, string queryName)
    {
      XmlElement elem = doc.CreateElement("Get");
      elem.Attributes.Append(MakeXmlAttribute(doc, "Table", tableName));
      elem.Attributes.Append(MakeXmlAttribute(doc, "Name", queryName));

      return elem;
    }

    /// <summary>
    /// Same as the two-argument Get plus one Criteria child, whose single attribute is named by
    /// criteriaName. Example: Category, getCategory, Deleted and 0 give a Get with Table="Category"
    /// and Name="getCategory" holding a Criteria element with Deleted="0".
    /// </summary>
    private XmlElement MakeGetTableElem(XmlDocument doc, string tableName, string queryName, string criteriaName, string criteriaValue)
    {
      XmlElement elem = doc.CreateElement("Get");
      elem.Attributes.Append(MakeXmlAttribute(doc, "Table", tableName));
      elem.Attributes.Append(MakeXmlAttribute(doc, "Name", queryName));
      XmlElement elem2 = doc.CreateElement("Criteria");
      elem.AppendChild(elem2);
      elem2.Attributes.Append(MakeXmlAttribute(doc, criteriaName, criteriaValue));

      return elem;
    }

    /// <summary>
    /// Splits a comma-separated list into one child element per entry, for sizes or colors. Each
    /// pass takes the text before the first comma and trims what remains, and the last piece is
    /// trimmed whole. Example: "S, M,L" gives S, then M, then L. Text just before a comma is not
    /// trimmed, so "S ,M" yields "S " and "M".
    /// </summary>
    private XmlElement MakeVariantSizesElem(XmlDocument doc, string wSize, string elemName, string elemSubName)
    {
      XmlElement elem = doc.CreateElement(elemName);

      ArrayList lSizes = new ArrayList();

      // An empty wSize skips the loop and yields an empty container element. A trailing comma ends
      // the loop without adding an empty entry, so "A," gives only A.
      while (wSize.Length > 0)
      {
        string wSizeTemp = "";

        int i = wSize.IndexOf(",", 0);  //Comma
        // The test is i > 0, not i >= 0, so a comma at position 0 does not split the text and
        // everything left becomes one entry. Example: "A,,B" gives A, then ",B" as a single entry.
        if (i > 0)
        {
          wSizeTemp = wSize.Substring(0, i);
          wSize = wSize.Remove(0, i + 1);
          wSize = wSize.Trim();
          lSizes.Add(wSizeTemp);
        }
        else
        {
          wSizeTemp = wSize.Trim();
          wSize = "";
          lSizes.Add(wSizeTemp);
        }
      }

      foreach (string s in lSizes)
      {
        XmlElement size = doc.CreateElement(elemSubName);
        elem.AppendChild(size);
        size.InnerText = s;

        // Every entry gets SKUModifier and PriceDelta attributes with empty text. No per-entry
        // modifier or price delta is ever sent from here.
        XmlAttribute attrSkuModifier = doc.CreateAttribute("SKUModifier");
        attrSkuModifier.InnerText = "";
        size.Attributes.Append(attrSkuModifier);

        XmlAttribute attrPriceDelta = doc.CreateAttribute("PriceDelta");
        attrPriceDelta.InnerText = "";
        size.Attributes.Append(attrPriceDelta);
      }

      return elem;
    }

    /// <summary>
    /// Maps a product to one customer level. The level's Name supplies both the Name attribute and
    /// an XPath of "/" plus the name. ID and GUID come from the level's web identifiers, and
    /// DisplayOrder is the caller's running count. Example: levels Retail then Wholesale give XPath
    /// /Retail with DisplayOrder 1 and /Wholesale with DisplayOrder 2.
    /// </summary>
    private XmlElement MakeMappingCustomerLevel(XmlDocument doc, InvWebPriceLevel priceLevel, int displayOrder)
    {
      XmlElement elem = doc.CreateElement("Entity");
      elem.Attributes.Append(MakeXmlAttribute(doc, "EntityType", "CustomerLevel"));
      elem.Attributes.Append(MakeXmlAttribute(doc, "Name", priceLevel.Name));
      elem.Attributes.Append(MakeXmlAttribute(doc, "XPath", "/" + priceLevel.Name));
      elem.Attributes.Append(MakeXmlAttribute(doc, "ID", cConvert.ToString(priceLevel.WebId)));
      elem.Attributes.Append(MakeXmlAttribute(doc, "GUID", priceLevel.WebGUID));
      elem.Attributes.Append(MakeXmlAttribute(doc, "DisplayOrder", cConvert.ToString(displayOrder)));

      return elem;
    }

    /// <summary>
    /// Builds a variant's ExtendedPrices block, with one CustomerLevel price per level written.
    /// When autoCleanup is false, only levels with NameChanged or PriceChanged set are written.
    /// When it is true, every level is written. Each written level has both flags cleared, so any
    /// caller that tests these flags must do so before this call.
    /// </summary>
    private XmlElement MakeExtendedPriceBaseElem(XmlDocument doc, bool autoCleanup, string variantId, string variantGuid, EntityList<InvWebPriceLevel> priceLevels)
    {
      XmlElement elem = doc.CreateElement("ExtendedPrices");
      elem.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", cConvert.ToString(autoCleanup)));

      foreach (InvWebPriceLevel priceLevel in priceLevels)
      {
        // Only do items that have changed data
        if (priceLevel.NameChanged || priceLevel.PriceChanged || autoCleanup)
        {
          // Clearing the flags on the entity means a later update built from the same list leaves
          // this level out, unless the level changes again or autoCleanup is true.
          priceLevel.NameChanged = false;
          priceLevel.PriceChanged = false;

          elem.AppendChild(MakeExtendedPriceElem(doc, cConvert.ToString(priceLevel.WebId), priceLevel.WebGUID, cConvert.ToString(priceLevel.Price)));
        }
      }

      return elem;
    }

    /// <summary>
    /// Writes one level's price as ID, GUID and Price attributes, each trimmed by MakeXmlAttribute.
    /// The caller supplies the price text from cConvert.ToString.
    /// </summary>
    private XmlElement MakeExtendedPriceElem(XmlDocument doc, string pId, string pGUID, string pPrice)
    {
      XmlElement elem = doc.CreateElement("CustomerLevel");
      elem.Attributes.Append(MakeXmlAttribute(doc, "ID", pId));
      elem.Attributes.Append(MakeXmlAttribute(doc, "GUID", pGUID));
      elem.Attributes.Append(MakeXmlAttribute(doc, "Price", pPrice));
      return elem;
    }

    /// <summary>
    /// Requests a cache reset with Confirm="true". The category and section builders append it
    /// after their Transaction.
    /// </summary>
    private XmlElement MakeResetCacheElem(XmlDocument doc)
    {
      XmlElement resetCacheElem = doc.CreateElement("ResetCache");
      XmlAttribute resetCacheAttr = doc.CreateAttribute("Confirm");
      resetCacheAttr.InnerText = "true";
      resetCacheElem.Attributes.Append(resetCacheAttr);

      return resetCacheElem;
    }

    /// <summary>
    /// Returns the XmlDocument itself rather than a string and reads no input: every product and
    /// variant ID, action and price in it is a literal. It repeats MakeHeaderElem's root inline and
    /// shows the nesting an update uses: Transaction, Product, Variants, Variant, then the value
    /// elements.
    /// </summary>
    public XmlDocument BuildBasicXml()
    {
      //Initial Document
      XmlDocument doc = new XmlDocument();
      XmlElement aspDotNetStorefrontImportElem = doc.CreateElement("AspDotNetStorefrontImport");
      XmlAttribute aspDotNetStorefrontImportAttr = doc.CreateAttribute("Verbose");
      aspDotNetStorefrontImportAttr.InnerText = "false";
      aspDotNetStorefrontImportElem.Attributes.Append(aspDotNetStorefrontImportAttr);
      doc.AppendChild(aspDotNetStorefrontImportElem);

      //Transaction Node
      XmlElement transactionElem = doc.CreateElement("Transaction");
      aspDotNetStorefrontImportElem.AppendChild(transactionElem);

      //Update Existing Product
      XmlElement productElem = MakeComplexElem(doc, "Product", "Update", "1");
      transactionElem.AppendChild(productElem);

      XmlElement variantsElem = doc.CreateElement("Variants");
      productElem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", "1");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", "42.9900"));

      XmlElement addProductElem = MakeComplexElem(doc, "Product", "Update", "999");
      transactionElem.AppendChild(addProductElem);

      XmlElement variantAddElems = doc.CreateElement("Variants");
      addProductElem.AppendChild(variantAddElems);

      XmlElement variantAddElem = MakeComplexElem(doc, "Variant", "Update", "430");
      variantAddElems.AppendChild(variantAddElem);

      variantAddElem.AppendChild(MakeSimpleElem(doc, "Price", "14.44"));
      variantAddElem.AppendChild(MakeSimpleElem(doc, "SalePrice", "10.44"));

      return doc;
    }

    /// <summary>
    /// Builds a full Product Add from one field. Name, summary, description, SKU, featured,
    /// published, registration, price, ship-separately, sizes and colors come from wItem, and fixed
    /// literals fill every other setting. Unlike the update builders, this one leaves every change
    /// flag on wItem set.
    /// </summary>
    private XmlElement BuildAddProductElem(XmlDocument doc, InvWebField wItem)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Add");

      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
      elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
      elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
      elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
      elem.AppendChild(MakeNameIdElem(doc, "ProductType", "Generic Product", "1"));
      elem.AppendChild(MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1"));
      elem.AppendChild(MakeSimpleElem(doc, "SpecsInline", "False"));

      XmlElement displayElem = doc.CreateElement("Display");
      elem.AppendChild(displayElem);
      displayElem.AppendChild(MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config"));

      XmlElement invTypeElem = doc.CreateElement("InventoryType");
      elem.AppendChild(invTypeElem);
      invTypeElem.AppendChild(MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False"));
      invTypeElem.AppendChild(doc.CreateElement("WarehouseLocation"));

      // Booleans from wItem go through cConvert.ToString_UC. The literals between them are the
      // same for every product added.
      elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
      elem.AppendChild(MakeSimpleElem(doc, "IsAKit", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "IsAPack", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowInProductBrowser", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowBuyButton", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
      elem.AppendChild(MakeSimpleElem(doc, "HidePriceUntilCart", "false"));
      elem.AppendChild(MakeSimpleElem(doc, "IsCallToOrder", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresTextOption", "False"));

      // Mappings are included only when the manufacturer, category or section change flag is set.
      // All three entities are then sent, including any whose own flag is clear.
      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);
        mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
        mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
        mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
      }

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Add");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
      variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
      // Sizes and Colors are sent only for non-empty text, so a product without sizes gets no
      // empty Sizes element.
      if (wItem.WebSize.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
      if (wItem.WebColor.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));

      return elem;
    }

    /// <summary>
    /// Price-level form of the add. Besides the base content, it lists every level under Mappings,
    /// numbered from 1, but only under the same mapping-flag condition as the base form. It also
    /// adds ExtendedPrices to the variant.
    /// </summary>
    private XmlElement BuildAddProductElem(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Add");

      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
      elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
      elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
      elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
      elem.AppendChild(MakeNameIdElem(doc, "ProductType", "Generic Product", "1"));
      elem.AppendChild(MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1"));
      elem.AppendChild(MakeSimpleElem(doc, "SpecsInline", "False"));

      XmlElement displayElem = doc.CreateElement("Display");
      elem.AppendChild(displayElem);
      displayElem.AppendChild(MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config"));

      XmlElement invTypeElem = doc.CreateElement("InventoryType");
      elem.AppendChild(invTypeElem);
      invTypeElem.AppendChild(MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False"));
      invTypeElem.AppendChild(doc.CreateElement("WarehouseLocation"));

      elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
      elem.AppendChild(MakeSimpleElem(doc, "IsAKit", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "IsAPack", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowInProductBrowser", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowBuyButton", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
      elem.AppendChild(MakeSimpleElem(doc, "HidePriceUntilCart", "false"));
      elem.AppendChild(MakeSimpleElem(doc, "IsCallToOrder", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresTextOption", "False"));

      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
        mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
        mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));

        // DisplayOrder counts from 1 in list order, so the order of priceLevels sets the order in
        // which the levels are listed.
        if (priceLevels.Count > 0)
        {
          int count = 1;
          foreach (InvWebPriceLevel lvl in priceLevels)
          {
            mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
            count++;
          }
        }
      }

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Add");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
      variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
      // ExtendedPrices is added only for a non-empty list. Because autoCleanup is false, a level
      // whose name and price flags are both clear is left out of the block.
      if (priceLevels.Count > 0)
        variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, false, wItem.VariantId, "", priceLevels));
      if (wItem.WebSize.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
      if (wItem.WebColor.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));

      return elem;
    }

    /// <summary>
    /// Mapping-list form of the add. The Mappings element is always created, even when it ends up
    /// empty. It holds one entity per non-deleted mapping, from its MappingType and WebId, followed
    /// by every price level. The manufacturer, category and section fields of wItem are not read
    /// here.
    /// </summary>
    private XmlElement BuildAddProductElem(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Add");

      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
      elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
      elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
      elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
      elem.AppendChild(MakeNameIdElem(doc, "ProductType", "Generic Product", "1"));
      elem.AppendChild(MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1"));
      elem.AppendChild(MakeSimpleElem(doc, "SpecsInline", "False"));

      XmlElement displayElem = doc.CreateElement("Display");
      elem.AppendChild(displayElem);
      displayElem.AppendChild(MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config"));

      XmlElement invTypeElem = doc.CreateElement("InventoryType");
      elem.AppendChild(invTypeElem);
      invTypeElem.AppendChild(MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False"));
      invTypeElem.AppendChild(doc.CreateElement("WarehouseLocation"));

      elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
      elem.AppendChild(MakeSimpleElem(doc, "IsAKit", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "IsAPack", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowInProductBrowser", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowBuyButton", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
      elem.AppendChild(MakeSimpleElem(doc, "HidePriceUntilCart", "false"));
      elem.AppendChild(MakeSimpleElem(doc, "IsCallToOrder", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresTextOption", "False"));

      // Mapping Elements
      XmlElement mapElem = doc.CreateElement("Mappings");
      elem.AppendChild(mapElem);

      // Deleted mappings are skipped, so a list that still holds deleted rows sends only the live
      // ones.
      foreach (InvWebMapping mapping in mappingList)
      {
        if (mapping.Deleted == false)
        {
          mapElem.AppendChild(MakeEntityElem(doc, mapping.MappingType, cConvert.ToString(mapping.WebId)));
        }
      }

      if (priceLevels.Count > 0)
      {
        int count = 1;
        foreach (InvWebPriceLevel lvl in priceLevels)
        {
          mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
          count++;
        }
      }

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Add");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
      variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
      if (priceLevels.Count > 0)
        variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, false, wItem.VariantId, "", priceLevels));
      if (wItem.WebSize.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
      if (wItem.WebColor.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));

      return elem;
    }

    /// <summary>
    /// Fullest add: the same content as the mapping-list form, followed by an Images block placed
    /// after Variants inside the product.
    /// </summary>
    private XmlElement BuildAddProductElem(XmlDocument doc, InvWebField wItem, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Add");

      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
      elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
      elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
      elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
      elem.AppendChild(MakeNameIdElem(doc, "ProductType", "Generic Product", "1"));
      elem.AppendChild(MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1"));
      elem.AppendChild(MakeSimpleElem(doc, "SpecsInline", "False"));

      XmlElement displayElem = doc.CreateElement("Display");
      elem.AppendChild(displayElem);
      displayElem.AppendChild(MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config"));

      XmlElement invTypeElem = doc.CreateElement("InventoryType");
      elem.AppendChild(invTypeElem);
      invTypeElem.AppendChild(MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False"));
      invTypeElem.AppendChild(doc.CreateElement("WarehouseLocation"));

      elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
      elem.AppendChild(MakeSimpleElem(doc, "IsAKit", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "IsAPack", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowInProductBrowser", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowBuyButton", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
      elem.AppendChild(MakeSimpleElem(doc, "HidePriceUntilCart", "false"));
      elem.AppendChild(MakeSimpleElem(doc, "IsCallToOrder", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresTextOption", "False"));

      // Mapping Elements
      XmlElement mapElem = doc.CreateElement("Mappings");
      elem.AppendChild(mapElem);

      foreach (InvWebMapping mapping in mappingList)
      {
        if (mapping.Deleted == false)
        {
          mapElem.AppendChild(MakeEntityElem(doc, mapping.MappingType, cConvert.ToString(mapping.WebId)));
        }
      }

      if (priceLevels.Count > 0)
      {
        int count = 1;
        foreach (InvWebPriceLevel lvl in priceLevels)
        {
          mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
          count++;
        }
      }

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Add");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
      variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
      if (priceLevels.Count > 0)
        variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, false, wItem.VariantId, "", priceLevels));
      if (wItem.WebSize.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
      if (wItem.WebColor.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));

      // Images is created when any of the three objects is non-null, but each image element is
      // written only when that object's ImageChanged is set, so Images can end up with no
      // children. ImageChanged is read here but not cleared.
      if (imageIcon != null || imageMedium != null || imageLarge != null)
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageIcon != null)
          if (imageIcon.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", imageIcon.ImageExt, "false", imageIcon.ImageBase64));

        if (imageMedium != null)
          if (imageMedium.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", imageMedium.ImageExt, "false", imageMedium.ImageBase64));

        if (imageLarge != null)
          if (imageLarge.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", imageLarge.ImageExt, "false", imageLarge.ImageBase64));
      }

      return elem;
    }

    /// <summary>
    /// Base64-string form of the add. After the variant block, it writes an image for each
    /// non-empty string, with Extension "jpeg".
    /// </summary>
    private XmlElement BuildAddProductElem(XmlDocument doc, InvWebField wItem, string imageBase64Icon, string imageBase64Medium, string imageBase64Large)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Add");

      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
      elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
      elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
      elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
      elem.AppendChild(MakeNameIdElem(doc, "ProductType", "Generic Product", "1"));
      elem.AppendChild(MakeNameIdElem(doc, "SalesPrompt", "On Sale For", "1"));
      elem.AppendChild(MakeSimpleElem(doc, "SpecsInline", "False"));

      XmlElement displayElem = doc.CreateElement("Display");
      elem.AppendChild(displayElem);
      displayElem.AppendChild(MakeSimpleElem(doc, "XmlPackage", "product.simpleproduct.xml.config"));

      XmlElement invTypeElem = doc.CreateElement("InventoryType");
      elem.AppendChild(invTypeElem);
      invTypeElem.AppendChild(MakeSimpleElem(doc, "TrackInventoryBySizeAndColor", "False"));
      invTypeElem.AppendChild(doc.CreateElement("WarehouseLocation"));

      elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
      elem.AppendChild(MakeSimpleElem(doc, "IsAKit", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "IsAPack", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowInProductBrowser", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "ShowBuyButton", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
      elem.AppendChild(MakeSimpleElem(doc, "HidePriceUntilCart", "false"));
      elem.AppendChild(MakeSimpleElem(doc, "IsCallToOrder", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "ExcludeFromPriceFeeds", "False"));
      elem.AppendChild(MakeSimpleElem(doc, "GoogleCheckoutAllowed", "True"));
      elem.AppendChild(MakeSimpleElem(doc, "RequiresTextOption", "False"));

      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);
        mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
        mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
        mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
      }

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Add");
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
      variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
      if (wItem.WebSize.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
      if (wItem.WebColor.Length > 0)
        variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));

      if (imageBase64Icon != "" || imageBase64Medium != "" || imageBase64Large != "")
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageBase64Icon != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", "jpeg", "false", imageBase64Icon));
        if (imageBase64Medium != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", "jpeg", "false", imageBase64Medium));
        if (imageBase64Large != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", "jpeg", "false", imageBase64Large));
      }

      return elem;
    }

    /// <summary>
    /// Builds a partial Product Update addressed by WebId. Each field is written only when its
    /// change flag is set, and the flag is cleared as soon as the element is added, so building
    /// twice from the same object gives a smaller second update. With no flags set, the result is a
    /// Product element with only its Action and ID.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        // Mappings appears only when at least one of the three entity flags is set, and it holds
        // just the changed entities. Unchanged mappings are not repeated.
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        if (wItem.ManufacturerChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
          wItem.ManufacturerChanged = false;
        }
        if (wItem.WebCategoryIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
          wItem.WebCategoryIdChanged = false;
        }
        if (wItem.WebDepartmentIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
          wItem.WebDepartmentIdChanged = false;
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged)
      {
        // Variants is written only when VariantChanged is set. The variant is addressed by
        // VariantId and carries only its changed price, ship-separately flag, sizes and colors. A
        // size or color change is sent even when the new text is empty, which produces an empty
        // Sizes or Colors element.
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
        variantsElem.AppendChild(variantElem);

        if (wItem.WebPriceChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
          wItem.WebPriceChanged = false;
        }
        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }
      }

      //Product/Variant---------------------
      return elem;
    }

    /// <summary>
    /// Price-level form of the update. A level counts as changed when its NameChanged or
    /// PriceChanged is set. Any such level makes Mappings list every level and forces a Variants
    /// block with the price and an ExtendedPrices block using autoCleanup true.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      bool customerLevelChange = false;
      // customerLevelChange must be worked out before MakeExtendedPriceBaseElem runs, because that
      // call clears the same flags tested here.
      foreach (InvWebPriceLevel priceLevel in priceLevels)
      {
        if (priceLevel.NameChanged || priceLevel.PriceChanged)
          customerLevelChange = true;
      }

      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged || customerLevelChange)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        if (wItem.ManufacturerChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
          wItem.ManufacturerChanged = false;
        }
        if (wItem.WebCategoryIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
          wItem.WebCategoryIdChanged = false;
        }
        if (wItem.WebDepartmentIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
          wItem.WebDepartmentIdChanged = false;
        }

        if (customerLevelChange)
        {
          int count = 1;
          foreach (InvWebPriceLevel lvl in priceLevels)
          {
            mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
            count++;
          }
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged || customerLevelChange)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        // Here the variant element is written with ID="" and always includes Price.
        // WebPriceChanged is cleared whether or not it was set.
        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", "");
        variantsElem.AppendChild(variantElem);

        variantElem.AppendChild(MakeSimpleElem(doc, "Price", cConvert.ToString(wItem.WebPrice)));
        wItem.WebPriceChanged = false;

        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }

        // With autoCleanup true, every level is written to ExtendedPrices, not only the changed
        // ones, and all their name and price flags are cleared.
        if (customerLevelChange)
          variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, true, wItem.VariantId, "", priceLevels));
      }

      //Product/Variant---------------------
      return elem;
    }

    /// <summary>
    /// Mapping-list form of the update. Mappings, marked AutoCleanup="true", is sent whenever
    /// either list is non-empty. It holds every non-deleted mapping and every price level, whatever
    /// their flags. The entity flags on wItem are neither read nor cleared here.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      if (mappingList.Count > 0 || priceLevels.Count > 0)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        mapElem.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", "true"));

        foreach (InvWebMapping map in mappingList)
        {
          if (map.Deleted == false)
          {
            mapElem.AppendChild(MakeEntityElem(doc, map.MappingType, cConvert.ToString(map.WebId)));
          }
        }

        // Add All Price Level Mapping Items
        if (priceLevels.Count > 0)
        {
          int count = 1;
          foreach (InvWebPriceLevel lvl in priceLevels)
          {
            mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
            count++;
          }
        }
      }

      //Variants----------------------------
      bool customerLevelChange = false;
      // In this overload a level counts as changed when its RowState is Modified, not by its
      // NameChanged or PriceChanged flags. Any modified level forces the Variants block.
      foreach (InvWebPriceLevel priceLevel in priceLevels)
      {
        if (priceLevel.RowState == DataRowState.Modified)
          customerLevelChange = true;
      }

      if (wItem.VariantChanged || customerLevelChange)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", "");
        variantsElem.AppendChild(variantElem);

        variantElem.AppendChild(MakeSimpleElem(doc, "Price", cConvert.ToString(wItem.WebPrice)));
        wItem.WebPriceChanged = false;

        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }

        // ExtendedPrices is written whenever levels exist, using autoCleanup true, so every level
        // is sent and its name and price flags are cleared.
        if (priceLevels.Count > 0)
          variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, true, wItem.VariantId, "", priceLevels));
      }

      //Product/Variant---------------------
      return elem;
    }

    /// <summary>
    /// Base64-string image form of the update: the same partial update as the single-field form,
    /// then an Images block after Variants. The block has one element per non-empty string, with a
    /// fixed Extension of "jpeg".
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, string imageBase64Icon, string imageBase64Medium, string imageBase64Large)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        if (wItem.ManufacturerChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
          wItem.ManufacturerChanged = false;
        }
        if (wItem.WebCategoryIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
          wItem.WebCategoryIdChanged = false;
        }
        if (wItem.WebDepartmentIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
          wItem.WebDepartmentIdChanged = false;
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
        variantsElem.AppendChild(variantElem);

        if (wItem.WebPriceChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
          wItem.WebPriceChanged = false;
        }
        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }
      }

      //Images------------------------------
      if (imageBase64Icon != "" || imageBase64Medium != "" || imageBase64Large != "")
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageBase64Icon != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", "jpeg", "false", imageBase64Icon));
        if (imageBase64Medium != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", "jpeg", "false", imageBase64Medium));
        if (imageBase64Large != "")
          imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", "jpeg", "false", imageBase64Large));
      }

      return elem;
    }

    /// <summary>
    /// cImageName form of the update: the same partial update as the single-field form, then an
    /// Images block. An image is sent only when it is non-null and has ImageChanged set, using its
    /// own ImageExt. The Images element itself is created when any object is non-null.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        if (wItem.ManufacturerChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
          wItem.ManufacturerChanged = false;
        }
        if (wItem.WebCategoryIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
          wItem.WebCategoryIdChanged = false;
        }
        if (wItem.WebDepartmentIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
          wItem.WebDepartmentIdChanged = false;
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
        variantsElem.AppendChild(variantElem);

        if (wItem.WebPriceChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
          wItem.WebPriceChanged = false;
        }
        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }
      }

      //Images------------------------------
      if (imageIcon != null || imageMedium != null || imageLarge != null)
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageIcon != null)
          if (imageIcon.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", imageIcon.ImageExt, "false", imageIcon.ImageBase64));

        if (imageMedium != null)
          if (imageMedium.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", imageMedium.ImageExt, "false", imageMedium.ImageBase64));

        if (imageLarge != null)
          if (imageLarge.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", imageLarge.ImageExt, "false", imageLarge.ImageBase64));
      }

      return elem;
    }

    /// <summary>
    /// cImageName plus price-level form. Levels go into Mappings only when an entity flag is set,
    /// and into the variant's ExtendedPrices only when VariantChanged is set. The levels' own flags
    /// trigger neither block in this overload.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge, EntityList<InvWebPriceLevel> priceLevels)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      if (wItem.ManufacturerChanged || wItem.WebCategoryIdChanged || wItem.WebDepartmentIdChanged)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        if (wItem.ManufacturerChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
          wItem.ManufacturerChanged = false;
        }
        if (wItem.WebCategoryIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
          wItem.WebCategoryIdChanged = false;
        }
        if (wItem.WebDepartmentIdChanged)
        {
          mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));
          wItem.WebDepartmentIdChanged = false;
        }

        int count = 1;
        foreach (InvWebPriceLevel lvl in priceLevels)
        {
          mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
          count++;
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
        variantsElem.AppendChild(variantElem);

        if (wItem.WebPriceChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
          wItem.WebPriceChanged = false;
        }
        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }

        // With autoCleanup false, only levels flagged as changed are priced, and those flags are
        // then cleared.
        if (priceLevels.Count > 0)
          variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, false, wItem.VariantId, "", priceLevels));
      }

      //Images------------------------------
      if (imageIcon != null || imageMedium != null || imageLarge != null)
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageIcon != null)
          if (imageIcon.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", imageIcon.ImageExt, "false", imageIcon.ImageBase64));

        if (imageMedium != null)
          if (imageMedium.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", imageMedium.ImageExt, "false", imageMedium.ImageBase64));

        if (imageLarge != null)
          if (imageLarge.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", imageLarge.ImageExt, "false", imageLarge.ImageBase64));
      }

      return elem;
    }

    /// <summary>
    /// Fullest update. Mappings lists every non-deleted mapping and every price level whenever
    /// either list is non-empty. A level with NameChanged or PriceChanged set forces the Variants
    /// block, addressed by VariantId, and its ExtendedPrices. Price, ship-separately, sizes and
    /// colors still follow their own flags.
    /// </summary>
    private XmlElement MakeProductUpdateElem(XmlDocument doc, InvWebField wItem, cImageName imageIcon, cImageName imageMedium, cImageName imageLarge, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      //Product Base Info------------------
      if (wItem.WebNameChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));
        wItem.WebNameChanged = false;
      }
      if (wItem.SummaryChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Summary", wItem.Summary));
        wItem.SummaryChanged = false;
      }
      if (wItem.WebDescriptionChanged)
      {
        elem.AppendChild(MakeCDataElem(doc, "Description", wItem.WebDescription));
        wItem.WebDescriptionChanged = false;
      }
      if (wItem.WebSkuChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "SKU", wItem.WebSku));
        wItem.WebSkuChanged = false;
      }
      if (wItem.IsFeaturedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "IsFeatured", cConvert.ToString_UC(wItem.IsFeatured)));
        wItem.IsFeaturedChanged = false;
      }
      if (wItem.IsPublishedChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "Published", cConvert.ToString_UC(wItem.IsPublished)));
        wItem.IsPublishedChanged = false;
      }
      if (wItem.RequiresRegistrationChanged)
      {
        elem.AppendChild(MakeSimpleElem(doc, "RequiresRegistration", cConvert.ToString_UC(wItem.RequiresRegistration)));
        wItem.RequiresRegistrationChanged = false;
      }

      //Mappings----------------------------
      bool customerLevelChange = false;
      // Worked out before MakeExtendedPriceBaseElem clears these flags further down.
      foreach (InvWebPriceLevel priceLevel in priceLevels)
      {
        if (priceLevel.NameChanged || priceLevel.PriceChanged)
          customerLevelChange = true;
      }

      if (mappingList.Count > 0 || priceLevels.Count > 0)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        elem.AppendChild(mapElem);

        mapElem.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", "true"));

        foreach (InvWebMapping map in mappingList)
        {
          if (map.Deleted == false)
          {
            mapElem.AppendChild(MakeEntityElem(doc, map.MappingType, cConvert.ToString(map.WebId)));
          }
        }

        int count = 1;
        foreach (InvWebPriceLevel lvl in priceLevels)
        {
          mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
          count++;
        }
      }

      //Variants----------------------------
      if (wItem.VariantChanged || customerLevelChange)
      {
        XmlElement variantsElem = doc.CreateElement("Variants");
        elem.AppendChild(variantsElem);

        XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
        variantsElem.AppendChild(variantElem);

        if (wItem.WebPriceChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "Price", wItem.WebPrice.ToString()));
          wItem.WebPriceChanged = false;
        }
        if (wItem.IsShipSeperatelyChanged)
        {
          variantElem.AppendChild(MakeSimpleElem(doc, "IsShipSeperately", cConvert.ToString_UC(wItem.IsShipSeparately)));
          wItem.IsShipSeperatelyChanged = false;
        }
        if (wItem.WebSizeChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebSize, "Sizes", "Size"));
          wItem.WebSizeChanged = false;
        }
        if (wItem.WebColorChanged)
        {
          variantElem.AppendChild(MakeVariantSizesElem(doc, wItem.WebColor, "Colors", "Color"));
          wItem.WebColorChanged = false;
        }

        // Because autoCleanup is false, only the flagged levels that set customerLevelChange are
        // written.
        if (customerLevelChange)
          variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, false, wItem.VariantId, "", priceLevels));
      }

      //Images------------------------------
      if (imageIcon != null || imageMedium != null || imageLarge != null)
      {
        XmlElement imagesElem = doc.CreateElement("Images");
        elem.AppendChild(imagesElem);

        if (imageIcon != null)
          if (imageIcon.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Icon", imageIcon.ImageExt, "false", imageIcon.ImageBase64));

        if (imageMedium != null)
          if (imageMedium.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Medium", imageMedium.ImageExt, "false", imageMedium.ImageBase64));

        if (imageLarge != null)
          if (imageLarge.ImageChanged)
            imagesElem.AppendChild(MakeEntityElemImage(doc, "Large", imageLarge.ImageExt, "false", imageLarge.ImageBase64));
      }

      return elem;
    }

    /// <summary>
    /// Full-state product update addressed by both GUID and WebId. Name and Price are always
    /// written, and the wItem change flags are neither read nor cleared. Mappings, with
    /// AutoCleanup="true", holds each non-empty category, manufacturer and section ID plus every
    /// price level.
    /// </summary>
    private XmlElement MakeProductUpdateElemMulti(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebGUID, wItem.WebId);

      //Product Base Info------------------
      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));

      //Mappings----------------------------
      XmlElement mapElem = doc.CreateElement("Mappings");
      mapElem.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", "true"));
      // Each ID is checked for both null and empty, so a field without a category, manufacturer or
      // section has no element for it.
      if (wItem.WebCategoryId != null && wItem.WebCategoryId != "")
        mapElem.AppendChild(MakeEntityElem(doc, "Category", wItem.WebCategoryId));
      if (wItem.ManufacturerId != null && wItem.ManufacturerId != "")
        mapElem.AppendChild(MakeEntityElem(doc, "Manufacturer", wItem.ManufacturerId));
      if (wItem.WebDepartmentId != null && wItem.WebDepartmentId != "")
        mapElem.AppendChild(MakeEntityElem(doc, "Section", wItem.WebDepartmentId));

      int count = 1;
      foreach (InvWebPriceLevel lvl in priceLevels)
      {
        mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
        count++;
      }

      // Mappings is built detached and attached only when something was added, so a product with
      // no entity IDs and no levels sends no Mappings element.
      if (mapElem.ChildNodes.Count > 0)
        elem.AppendChild(mapElem);

      //Variants----------------------------
      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      // The variant is addressed by VariantId, which BuildProductUpdateMultiXml checks is
      // non-empty before calling.
      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", cConvert.ToString(wItem.WebPrice)));
      // With autoCleanup true, every level is priced regardless of its flags, and all their name
      // and price flags are cleared.
      if (priceLevels.Count > 0)
        variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, true, "", "", priceLevels));

      //Product/Variant---------------------
      return elem;
    }

    /// <summary>
    /// Bulk form called by BuildProductUpdateMultiXml. It sends the same full-state update, but the
    /// entity mappings come from the non-deleted entries of mappingList instead of the wItem IDs.
    /// Mappings is built only when either list is non-empty and attached only when it gained
    /// children. It stays off when every mapping is deleted and there are no levels.
    /// </summary>
    private XmlElement MakeProductUpdateElemMulti(XmlDocument doc, InvWebField wItem, EntityList<InvWebPriceLevel> priceLevels, EntityList<InvWebMapping> mappingList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebGUID, wItem.WebId);

      //Product Base Info------------------
      elem.AppendChild(MakeSimpleElem(doc, "Name", wItem.WebName));

      //Mappings----------------------------
      if (mappingList.Count > 0 || priceLevels.Count > 0)
      {
        XmlElement mapElem = doc.CreateElement("Mappings");
        mapElem.Attributes.Append(MakeXmlAttribute(doc, "AutoCleanup", "true"));

        foreach (InvWebMapping map in mappingList)
        {
          if (map.Deleted == false)
          {
            mapElem.AppendChild(MakeEntityElem(doc, map.MappingType, cConvert.ToString(map.WebId)));
          }
        }

        int count = 1;
        foreach (InvWebPriceLevel lvl in priceLevels)
        {
          mapElem.AppendChild(MakeMappingCustomerLevel(doc, lvl, count));
          count++;
        }

        if (mapElem.ChildNodes.Count > 0)
          elem.AppendChild(mapElem);
      }

      //Variants----------------------------
      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Price", cConvert.ToString(wItem.WebPrice)));
      if (priceLevels.Count > 0)
        variantElem.AppendChild(MakeExtendedPriceBaseElem(doc, true, "", "", priceLevels));

      //Product/Variant---------------------
      return elem;
    }

    /// <summary>
    /// Builds a stock-only update: a Product and Variant addressed by WebId and VariantId, with one
    /// Inventory element holding TempQty.
    /// </summary>
    private XmlElement MakeProductInvUpdateElem(XmlDocument doc, InvWebField wItem)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Inventory", wItem.TempQty.ToString()));

      return elem;
    }

    /// <summary>
    /// Stock update with a per-size-and-color breakdown. Besides the variant total, it adds
    /// InventoryBySizeAndColor with MatchKey="SizeColor" and one Inv element per inventory row.
    /// </summary>
    private XmlElement MakeProductInvUpdateElem(XmlDocument doc, InvWebField wItem, EntityList<Inventory> invList)
    {
      XmlElement elem = MakeComplexElem(doc, "Product", "Update", wItem.WebId);

      XmlElement variantsElem = doc.CreateElement("Variants");
      elem.AppendChild(variantsElem);

      XmlElement variantElem = MakeComplexElem(doc, "Variant", "Update", wItem.VariantId);
      variantsElem.AppendChild(variantElem);

      variantElem.AppendChild(MakeSimpleElem(doc, "Inventory", wItem.TempQty.ToString()));

      XmlElement invBySizeColorElem = doc.CreateElement("InventoryBySizeAndColor");
      invBySizeColorElem.Attributes.Append(MakeXmlAttribute(doc, "MatchKey", "SizeColor"));
      variantElem.AppendChild(invBySizeColorElem);

      foreach (Inventory inv in invList)
      {
        XmlElement invElem = doc.CreateElement("Inv");
        invElem.Attributes.Append(MakeXmlAttribute(doc, "Size", inv.Size));
        // The Color attribute comes from the row's Attribute field and Quantity from its TempQty,
        // all trimmed by MakeXmlAttribute.
        invElem.Attributes.Append(MakeXmlAttribute(doc, "Color", inv.Attribute));
        invElem.Attributes.Append(MakeXmlAttribute(doc, "Quantity", cConvert.ToString(inv.TempQty)));
        invBySizeColorElem.AppendChild(invElem);
      }

      return elem;
    }

    /// <summary>
    /// Builds a Set on the Orders table for one order number, writing IsNew as False.
    /// </summary>
    private XmlElement MakeOrderIsNewUpdateElem(XmlDocument doc, WebOrderHeader pHeader)
    {
      XmlElement elem = MakeSetElem(doc, "Orders", pHeader.OrderNumber);

      elem.AppendChild(MakeSimpleElem(doc, "IsNew", "False"));

      return elem;
    }

    /// <summary>
    /// Set-based shipping update that writes ShippedOn, ShippedVia and ShippingTrackingNumber as
    /// child values. ShippedOn is read through .Value, so it must hold a value.
    /// </summary>
    private XmlElement MakeOrderShipUpdateElem(XmlDocument doc, WebOrderHeader pHeader)
    {
      XmlElement elem = MakeSetElem(doc, "Orders", pHeader.OrderNumber);

      elem.AppendChild(MakeSimpleElem(doc, "ShippedOn", pHeader.ShippedOn.Value.ToString()));
      elem.AppendChild(MakeSimpleElem(doc, "ShippedVia", pHeader.ShippedVia));
      elem.AppendChild(MakeSimpleElem(doc, "ShippingTrackingNumber", pHeader.ShippingTrackingNumber));

      return elem;
    }

    /// <summary>
    /// Builds the shipping request used by both BuildOrderShippingUpdateXml overloads. Every value
    /// is an attribute, Action is fixed to MarkAsShipped and the carrier comes from ShippedVia.
    /// Values are set without trimming.
    /// </summary>
    private XmlElement MakeOrderShipElem(XmlDocument doc, WebOrderHeader pHeader)
    {
      XmlElement elem = doc.CreateElement("OrderManagement");

      XmlAttribute attrOrderNo = doc.CreateAttribute("OrderNumber");
      attrOrderNo.InnerText = pHeader.OrderNumber;
      elem.Attributes.Append(attrOrderNo);

      XmlAttribute attrAction = doc.CreateAttribute("Action");
      attrAction.InnerText = "MarkAsShipped";
      elem.Attributes.Append(attrAction);

      XmlAttribute attrTrackNo = doc.CreateAttribute("TrackingNumber");
      attrTrackNo.InnerText = pHeader.ShippingTrackingNumber;
      elem.Attributes.Append(attrTrackNo);

      XmlAttribute attrCarrier = doc.CreateAttribute("ShippedCarrier");
      attrCarrier.InnerText = pHeader.ShippedVia;
      elem.Attributes.Append(attrCarrier);

      return elem;
    }

    /// <summary>
    /// Writes one shipping method as Name, Id and GUID child elements, in that order.
    /// </summary>
    private XmlElement MakeWebShippingMethodElem(XmlDocument doc, cWebShippingMethod vMethod)
    {
      XmlElement elem = doc.CreateElement("Method");
      elem.AppendChild(MakeSimpleElem(doc, "Name", vMethod.Name));
      elem.AppendChild(MakeSimpleElem(doc, "Id", vMethod.Id));
      elem.AppendChild(MakeSimpleElem(doc, "GUID", vMethod.GUID));

      return elem;
    }
  }
}
