/*
 * Imports web storefront orders into local entities, building one WebOrderHeader per order and one
 * WebOrderDetail per ordered line or kit component. Each detail line is linked to an inventory
 * ItemNum through InvWebField records, which are matched against the persistence manager's
 * entities, with their web quantities adjusted on each match. Unmatched order items get a new
 * InvWebField and are queued in mNewWebItems; a separate overload builds InvWebField records from
 * a product import. All methods share mPersMgr and the binding-source lists, and each calls
 * ConfigureBindingSources first when its list is still null.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using IdeaBlade.Persistence;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using Model.Services;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraSplashScreen;
using IdeaBlade.Util;
using AppHelper;

namespace WebOrderModule
{
  public partial class xMainForm : DevExpress.XtraEditors.XtraForm
  {


  


    /// <summary>
    /// Copies one imported order into a new header, adds it to both header lists, then creates its
    /// detail lines. A kit line gets no detail of its own; only its kit components do.
    /// </summary>
    private void CreateNewWebOrderHeader(AspDotNetStorefrontImportResultGetOrder vOrder)
    {
      // On the first order the lists do not exist yet and are created; on later calls EndEdit
      // commits any pending edit on the header binding source before a new header is added.
      if (mWebOrderHeader == null)
        ConfigureBindingSources();
      else
        mWebOrderHeaderBS.EndEdit();

      WebOrderHeader wWebOrderHeader = WebOrderHeader.Create(mPersMgr);

      
      wWebOrderHeader.OrderNumber               = vOrder.OrderNumber.ToString();
      wWebOrderHeader.OrderGUID                 = vOrder.OrderGUID;
      wWebOrderHeader.SubTotal                  = WebOrderModule.Helper_Classes.cConvert.ToDecimal(vOrder.OrderSubtotal);
      wWebOrderHeader.Tax                       = vOrder.OrderTax;
      wWebOrderHeader.Total                     = vOrder.OrderTotal;
      wWebOrderHeader.ShippingCost              = vOrder.OrderShippingCosts;
      wWebOrderHeader.ShippedVia                = vOrder.ShippedVIA;
      wWebOrderHeader.ShippedOn                 = WebOrderModule.Helper_Classes.cConvert.ToDateTimeVar(vOrder.ShippedOn);
      wWebOrderHeader.OrderDate                 = WebOrderModule.Helper_Classes.cConvert.ToDateTimeVar(vOrder.OrderDate);
      // Joined with a single space, so a blank first or last name leaves a leading or trailing
      // space.
      wWebOrderHeader.CustomerName              = (vOrder.FirstName + " " + vOrder.LastName);
      wWebOrderHeader.CustomerPhone             = vOrder.Phone;
      wWebOrderHeader.CustomerEmail             = vOrder.Email;

      wWebOrderHeader.ShippingAddressId         = WsiFindMatchingAddressId(vOrder);
      wWebOrderHeader.BillingAddressId          = WsiFindMatchingAddressIdBilling(vOrder);

      wWebOrderHeader.WebCustomerId             = vOrder.CustomerID.ToString();
      wWebOrderHeader.Locale                    = vOrder.LocaleSetting;

      wWebOrderHeader.PaymentMethod             = vOrder.PaymentMethod;
      wWebOrderHeader.CardType                  = vOrder.CardType;
      wWebOrderHeader.NameOnCard                = vOrder.CardName;
      wWebOrderHeader.CardNumberLast4           = vOrder.Last4.ToString();

      wWebOrderHeader.BillingCustomerName       = vOrder.BillingFirstName + " " + vOrder.BillingLastName;
      wWebOrderHeader.BillingPhone              = vOrder.BillingPhone;

      wWebOrderHeader.ShippingCustomerName      = vOrder.ShippingFirstName + " " + vOrder.ShippingLastName;
      wWebOrderHeader.ShippingPhone             = vOrder.ShippingPhone;
      wWebOrderHeader.ShippingMethod            = vOrder.ShippingMethod;
      // The customer address fields take the shipping address, not the billing address.
      wWebOrderHeader.CustomerAddress1          = vOrder.ShippingAddress1;
      wWebOrderHeader.CustomerAddress2          = vOrder.ShippingAddress2;
      wWebOrderHeader.CustomerCity              = vOrder.ShippingCity;
      wWebOrderHeader.CustomerState             = vOrder.ShippingState;
      wWebOrderHeader.CustomerZip               = vOrder.ShippingZip;
      wWebOrderHeader.CustomerCountry           = vOrder.ShippingCountry;

      wWebOrderHeader.OrderNotes                = vOrder.OrderNotes;
      
      // The header is added to both lists before any detail is created, and each detail is given
      // this header's Id.
      mWebOrderHeader.Add(wWebOrderHeader);
      mWebOrderHeaderTemp.Add(wWebOrderHeader);

      bool flgNewItem = false;
      var wKitDetail = vOrder.OrderKitDetail;
      foreach (var wItem in vOrder.OrderItems)
      {
        // IsAKit is compared as the string "1"; any other value, null included, makes the line a
        // regular item.
        if (wItem.IsAKit == "1")
        {
          // look through the kit items and add them to this order
          Predicate<AspDotNetStorefrontImportResultGetOrderKitItem> predicate = delegate(AspDotNetStorefrontImportResultGetOrderKitItem pItem) { return pItem.ShoppingCartRecID == wItem.ShoppingCartRecID; };
          // Kit components are tied to their parent line by ShoppingCartRecID. OrderKitDetail must
          // be non-null whenever a kit line is present, because Array.FindAll throws on a null
          // array.
          var wItems = Array.FindAll(wKitDetail, predicate);
          foreach (var wKitItem in wItems) {
            if (CreateNewWebOrderDetail(wKitItem, wWebOrderHeader)) flgNewItem = true;
          }
        }
        else
        {
          if (CreateNewWebOrderDetail(wItem, wWebOrderHeader))
            flgNewItem = true;
        }
      }
      if (flgNewItem)
      {
      }

    }

    /// <summary>
    /// Creates one detail line for a regular order item. The inventory lookup it calls can change
    /// quantities on a matched InvWebField or create a new one, so calling this twice for one item
    /// counts that item twice.
    /// </summary>
    private bool CreateNewWebOrderDetail(AspDotNetStorefrontImportResultGetOrderItem vItem, WebOrderHeader aHeader)
    {
      if (mWebOrderDetail == null)
        ConfigureBindingSources();

      // Null when there is no active match, or when a match exists but none of its inventories fit
      // the chosen size and color.
      long? wNum = WsiFindMatchingInvItemAlt(vItem);

		WebOrderDetail wWebOrderDetail = WebOrderDetail.Create(mPersMgr, aHeader.Id, wNum);

		wWebOrderDetail.ProductId = Convert.ToString(vItem.ProductID);
		wWebOrderDetail.Description = vItem.OrderedProductName;
		wWebOrderDetail.ProductSku = vItem.OrderedProductSKU;
		wWebOrderDetail.Price = vItem.OrderedProductPrice;
		wWebOrderDetail.Quantity = WebOrderModule.Helper_Classes.cConvert.ToDecimal(vItem.Quantity);
		wWebOrderDetail.ShippedQty = Convert.ToDecimal(0);
      // For example, a price of 12.50 and a quantity of 3 give an ExtPrice of 37.50.
      wWebOrderDetail.ExtPrice = wWebOrderDetail.Price * wWebOrderDetail.Quantity;
      wWebOrderDetail.WebName = vItem.OrderedProductName;
      wWebOrderDetail.ChosenSize = vItem.ChosenSize;
      wWebOrderDetail.ChosenColor = vItem.ChosenColor;
      wWebOrderDetail.ShoppingCartRecId = vItem.ShoppingCartRecID;
      wWebOrderDetail.ItemNum = wNum;
      

      mWebOrderDetail.Add(wWebOrderDetail);
      // Returns true in every case, so the caller's flag is set for every item it processes.
      return true;
    }

    /// <summary>
    /// Any exception is logged and swallowed, and the method still returns true. When the kit item
    /// has no match, wField is null and the detail line is created without an ItemNum or SKU.
    /// </summary>
    private bool CreateNewWebOrderDetail(AspDotNetStorefrontImportResultGetOrderKitItem vItem, WebOrderHeader aHeader) {
      try {
        if (mWebOrderDetail == null)
          ConfigureBindingSources();

        // Matches by variant rather than product id, and on a match also raises that field's
        // on-order quantity.
        var wField = WsiFindMatchingInvItemAlt(vItem);

        // wField is null when nothing matched, so the line has no ItemNum.
        WebOrderDetail wWebOrderDetail = WebOrderDetail.Create(mPersMgr, aHeader.Id, wField?.ItemNum);

        wWebOrderDetail.ProductId         = Convert.ToString(vItem.ProductID);
        wWebOrderDetail.Description       = vItem.KitItemName;
        wWebOrderDetail.ProductSku        = wField?.InvWebField.WebSku;
        // A kit component's price is its price delta, so ExtPrice is the delta times the quantity.
        wWebOrderDetail.Price             = WebOrderModule.Helper_Classes.cConvert.ToDecimal(vItem.KitItemPriceDelta);
        wWebOrderDetail.Quantity          = WebOrderModule.Helper_Classes.cConvert.ToDecimal(vItem.Quantity);
        wWebOrderDetail.ShippedQty        = Convert.ToDecimal(0);
        wWebOrderDetail.ExtPrice          = wWebOrderDetail.Price * wWebOrderDetail.Quantity;
        wWebOrderDetail.WebName           = vItem.KitItemName;
        wWebOrderDetail.ChosenSize        = vItem.InventoryVariantSize;
        wWebOrderDetail.ChosenColor       = vItem.InventoryVariantColor;
        wWebOrderDetail.KitProductName    = vItem.ProductName;
        wWebOrderDetail.ShoppingCartRecId = vItem.ShoppingCartRecID;    // used to match with original product
        wWebOrderDetail.KitGroupName      = vItem.KitGroupName;
        wWebOrderDetail.ItemNum           = wField?.ItemNum;


        mWebOrderDetail.Add(wWebOrderDetail);
      } catch (Exception ex) {
        TraceFns.WriteLineIf(true, String.Format("Exception processing kit item. Message: {0}", ex.Message));
      }
		return true;
    }

    /// <summary>
    /// Builds an InvWebField from an order item that matched nothing: the whole ordered quantity
    /// goes to WebQtyOnOrder and WebQtyOld starts at zero.
    /// </summary>
    private void CreateNewInvWebField(AspDotNetStorefrontImportResultGetOrderItem aItem)
    {
      if (mInvWebFields == null)
      {
        ConfigureBindingSources();
      }

      //Create a new unpublished WebItem
      InvWebField wInvWebField = InvWebField.Create(mPersMgr, null);
	    wInvWebField.WebId =                            aItem.ProductID.ToString();
		wInvWebField.WebPrice =                         aItem.OrderedProductPrice;
		wInvWebField.WebSize =                          aItem.ChosenSize.ToString();
		wInvWebField.WebColor =                         aItem.ChosenColor;
		wInvWebField.WebName =                          aItem.OrderedProductName;
		wInvWebField.WebSku =                           aItem.OrderedProductSKU;
		wInvWebField.WebQtyOnOrder =                    WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);
		wInvWebField.WebQtyOld =                        Convert.ToInt64(0);
		wInvWebField.IsPublished =                      true;

		mInvWebFields.Add(wInvWebField);
    }

    /// <summary>
    /// Builds one InvWebField per entry in a product import record, taking names, SKU, flags,
    /// manufacturer and the first variant's details.
    /// </summary>
    private void CreateNewInvWebField(AspDotNetStorefrontImportResultGetProduct getProduct)
    {
      if (mInvWebFields == null) {
        ConfigureBindingSources();
      }

      foreach (AspDotNetStorefrontImportResultGetProductProduct wProd in getProduct.Product) {
        InvWebField wInvWebField = InvWebField.Create(mPersMgr, null);
        // WebId and WebGUID come from the outer record, so every entry produced from one
        // getProduct shares them.
        wInvWebField.WebId = getProduct.ID.ToString();
        wInvWebField.WebGUID = getProduct.GUID;
        wInvWebField.WebName = wProd.Name;
        wInvWebField.WebDescription = wProd.Description;
        wInvWebField.Summary = wProd.Summary;
        wInvWebField.WebSku = wProd.SKU;
        wInvWebField.IsPublished = WebOrderModule.Helper_Classes.cConvert.ToBool(wProd.Published);
        wInvWebField.IsFeatured = WebOrderModule.Helper_Classes.cConvert.ToBool(wProd.IsFeatured);
        wInvWebField.RequiresRegistration = WebOrderModule.Helper_Classes.cConvert.ToBool(wProd.RequiresRegistration);

        // Manufacturer mappings
        if (wProd.Mappings != null) {
          if (wProd.Mappings.Entity.Length > 0) {
            foreach (AspDotNetStorefrontImportResultGetProductProductMappingsEntity wMap in wProd.Mappings.Entity) {
              if (wMap.EntityType == "Manufacturer") {
                wInvWebField.ManufacturerId = wMap.ID.ToString();
              }
            }
          }
        }
        string wWebSize; 
        string wWebColor;
        // Only the first variant is read. Its colors and sizes are joined with ", ", so colors Red
        // and Blue become "Red, Blue"; the order lookups match a single chosen value against these
        // lists with Contains.
        if (wProd.Variants != null) {
          if (wProd.Variants.Variant.Length > 0) {
            wWebColor = "";
            wWebSize = "";
            foreach (AspDotNetStorefrontImportResultGetProductProductVariantsVariantColor wCol in wProd.Variants.Variant[0].Colors) {
              if (wWebColor.Length > 0) wWebColor += ", ";
              wWebColor += wCol.Value;
            }
            foreach (AspDotNetStorefrontImportResultGetProductProductVariantsVariantSize wSiz in wProd.Variants.Variant[0].Sizes) {
              if (wWebSize.Length > 0) wWebSize += ", ";
              wWebSize += wSiz.Value;
            }

            // Without variants, color, size, VariantId, price and both quantities stay at whatever
            // InvWebField.Create set.
            wInvWebField.WebColor = wWebColor;
            wInvWebField.WebSize = wWebSize;
            wInvWebField.VariantId = wProd.Variants.Variant[0].ID.ToString();
            wInvWebField.WebPrice = wProd.Variants.Variant[0].Price;
            wInvWebField.IsShipSeparately = WebOrderModule.Helper_Classes.cConvert.ToBool(wProd.Variants.Variant[0].IsShipSeparately);
            wInvWebField.WebQtyOld = WebOrderModule.Helper_Classes.cConvert.ToInt64(wProd.Variants.Variant[0].Inventory);
            wInvWebField.WebQtyOnOrder = Convert.ToInt64(0);
          }
        }

        mInvWebFields.Add(wInvWebField);
      }
    }

    // Insert a new InvWebField (unpublished item), based on the WebOrderDetail entity's data (which is inferred from the WebOrder that spawned it)
    // add the associated qty with write-off
    private Int64 CreateNewInvWebField(WebOrderDetail aDetail)
    {
      if (mInvWebFields == null) {
        ConfigureBindingSources();
      }

      //Create a new unpublished WebItem
      InvWebField wInvWebField = InvWebField.Create(mPersMgr, null);
      wInvWebField.WebId = aDetail.ProductId.ToString();
      wInvWebField.WebPrice = aDetail.Price;
      wInvWebField.WebSize = aDetail.ChosenSize.ToString();
      wInvWebField.WebColor = aDetail.ChosenColor;
      wInvWebField.WebName = aDetail.WebName;
      wInvWebField.WebSku = aDetail.ProductSku;
      wInvWebField.WebQtyOnOrder = WebOrderModule.Helper_Classes.cConvert.ToInt64(aDetail.Quantity);   // add all the qty to WebOnOrder (#of purchased)
      wInvWebField.WebQtyOld = Convert.ToInt64(0);
      wInvWebField.IsPublished = true;

      mInvWebFields.Add(wInvWebField);

      return wInvWebField.Id;
    }

    /// <summary>
    /// Requires an exact match on product id, size and color; unlike the lookup below, it does not
    /// filter out inactive items.
    /// </summary>
    private Int64? WsiFindMatchingInvItem(AspDotNetStorefrontImportResultGetOrderItem aItem)
    {
      EntityList<InvWebField> wFields = new EntityList<InvWebField>();
      
      //Query the WebModule's in-memory datasource first
      EntityQuery wIdeablQuery = new RdbQuery(typeof(InvWebField));
      wIdeablQuery.AddClause("WebId", EntityQueryOp.EQ, aItem.ProductID);
      wIdeablQuery.AddClause("WebSize", EntityQueryOp.EQ, aItem.ChosenSize);
      wIdeablQuery.AddClause("WebColor", EntityQueryOp.EQ, aItem.ChosenColor);
      // CacheOnly restricts the search to InvWebField entities already loaded in the persistence
      // manager.
      wFields.ReplaceRange(mPersMgr.GetEntities<InvWebField>(wIdeablQuery, QueryStrategy.CacheOnly));

      //If found...
      if (wFields.Count > 0)
      {
        //Increment the Inventory qty's
        wFields[0].WebQtyOnOrder = wFields[0].WebQtyOnOrder + WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);
        // On a match, the ordered quantity moves from WebQtyOld to WebQtyOnOrder: with OnOrder 2,
        // Old 10 and a quantity of 3, they become 5 and 7.
        wFields[0].WebQtyOld = wFields[0].WebQtyOld - WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);


		return wFields[0].ItemNum;
      }
      else //Otherwise, create an unpublished WebItem
      {
        // With no match, a new InvWebField is created and the order item is queued in
        // mNewWebItems, and the caller gets no ItemNum.
        CreateNewInvWebField(aItem);

        //and add it to the list so the new item can be created/inserted in the Save routine
         mNewWebItems.Add(aItem);
		 return null;

      }

    }

    /// <summary>
    /// Looks up an active InvWebField for a regular order item among cached entities, then picks
    /// the inventory row matching size and color.
    /// </summary>
    private Int64? WsiFindMatchingInvItemAlt(AspDotNetStorefrontImportResultGetOrderItem aItem) {
      EntityList<InvWebField> wFields = new EntityList<InvWebField>();

      //Query the WebModule's in-memory datasource first
      EntityQuery wIdeablQuery = new RdbQuery(typeof(InvWebField));
      wIdeablQuery.AddClause("WebId", EntityQueryOp.EQ, aItem.ProductID);
      // Contains lets one chosen size or color match a joined list such as "S, M, L". It is a
      // substring test, so "L" also matches "XL".
      wIdeablQuery.AddClause("WebSize", EntityQueryOp.Contains, aItem.ChosenSize);
      wIdeablQuery.AddClause("WebColor", EntityQueryOp.Contains, aItem.ChosenColor);
      wIdeablQuery.AddClause(InvWebField.InactiveEntityColumn, EntityQueryOp.EQ, false);    // only active items

      wFields.ReplaceRange(mPersMgr.GetEntities<InvWebField>(wIdeablQuery, QueryStrategy.CacheOnly));

      //If found...
      if (wFields.Count > 0) {
        Int64? wItemNum = WsiFindMatchingInvItemNum(aItem, wFields[0]);
        // When a field matches but no inventory row fits, quantities are left unchanged, no new
        // field is created, and null is returned.
        if (wItemNum != null) {
          //Increment the Inventory qty's
          wFields[0].WebQtyOnOrder = wFields[0].WebQtyOnOrder + WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);
          wFields[0].WebQtyOld = wFields[0].WebQtyOld - WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);

          return wItemNum;
        }
      } else //Otherwise, create an unpublished WebItem
      {
        // A new InvWebField is created only when the query found nothing at all.
        CreateNewInvWebField(aItem);
        //and add it to the list so the new item can be created/inserted in the Save routine
        mNewWebItems.Add(aItem);
      }
      return null;
    }
    /// <summary>
    /// Kit version: matches on VariantId and returns the matched field wrapped with the chosen
    /// ItemNum, or null.
    /// </summary>
    private Helper_Classes.cInvWebField WsiFindMatchingInvItemAlt(AspDotNetStorefrontImportResultGetOrderKitItem aItem) {
      EntityList<InvWebField> wFields = new EntityList<InvWebField>();

      EntityQuery wIdeablQuery = new RdbQuery(typeof(InvWebField));
      wIdeablQuery.AddClause("VariantId", EntityQueryOp.EQ, aItem.InventoryVariantID);
      // A blank size or color adds no clause, so that attribute is not used to narrow the search.
      if (aItem.InventoryVariantSize != "") wIdeablQuery.AddClause("WebSize", EntityQueryOp.Contains, aItem.InventoryVariantSize);
      if (aItem.InventoryVariantColor != "") wIdeablQuery.AddClause("WebColor", EntityQueryOp.Contains, aItem.InventoryVariantColor);
      wIdeablQuery.AddClause(InvWebField.InactiveEntityColumn, EntityQueryOp.EQ, false);    // only active items

      // Uses QueryStrategy.Normal rather than CacheOnly, so matches are not limited to entities
      // already in the cache.
      wFields.ReplaceRange(mPersMgr.GetEntities<InvWebField>(wIdeablQuery, QueryStrategy.Normal));

      //If found...
      if (wFields.Count > 0) {
        // The wrapper is built from the first match before its quantities are adjusted.
        Helper_Classes.cInvWebField wTemp = new Helper_Classes.cInvWebField(wFields[0]);

        Int64? wItemNum = WsiFindMatchingInvItemNum(aItem, wFields[0]);
        if (wItemNum != null) {
          //Increment the Inventory qty's
          wFields[0].WebQtyOnOrder = wFields[0].WebQtyOnOrder + WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);
          wFields[0].WebQtyOld = wFields[0].WebQtyOld - WebOrderModule.Helper_Classes.cConvert.ToInt64(aItem.Quantity);
          wTemp.ItemNum = wItemNum;
          return wTemp;
        }
      }
      return null;
    }
    /// <summary>
    /// Returns the ItemNum of the first inventory row whose size and attribute begin with the
    /// chosen size and color, ignoring case, or null when none does.
    /// </summary>
    private Int64? WsiFindMatchingInvItemNum(AspDotNetStorefrontImportResultGetOrderItem aItem, InvWebField wField) {
      foreach (Inventory wInv in wField.Inventories) {
        string s1 = wInv.Size.ToLower();
        string s2 = aItem.ChosenSize.ToLower();
        // Prefix test: size "Medium" matches a chosen "med", and an empty chosen value matches any
        // size.
        if (s1.StartsWith(s2)) {
          string a1 = wInv.Attribute.ToLower();
          string a2 = aItem.ChosenColor.ToLower();
          if (a1.StartsWith(a2)) return wInv.ItemNum;
        }
      }
      return null;
    }
    /// <summary>
    /// Same prefix matching as the order-item version, but falls back to the first inventory's
    /// ItemNum.
    /// </summary>
    private Int64? WsiFindMatchingInvItemNum(AspDotNetStorefrontImportResultGetOrderKitItem aItem, InvWebField wField) {
      foreach (Inventory wInv in wField.Inventories) {
        string s1 = wInv.Size.ToLower();
        string s2 = aItem.InventoryVariantSize.ToLower();
        if (s1.StartsWith(s2)) {
          string a1 = wInv.Attribute.ToLower();
          string a2 = aItem.InventoryVariantColor.ToLower();
          if (a1.StartsWith(a2)) return wInv.ItemNum;
        }
      }
      // not found return first ItemNum
      if (wField.Inventories.Count > 0) {
        return wField.Inventories[0].ItemNum;
      } else
        return null;
    }

  }
}
