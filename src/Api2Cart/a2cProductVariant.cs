/*
 * Creates and updates product variants on the remote cart through a2cSimpleConnector, turning an
 * a2cProductUpdate into query parameters and reading the variant id or status back from the JSON
 * reply. Both calls return an empty string without sending anything when the
 * pull-from-website-only setting is on or the item has no id. Attributes are packed into one
 * parameter whose value is already a query fragment, and initRequest later unpacks it. add can
 * fall back to creating the variant without quantity and then calling update to set the quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductVariant
    {
        /// <summary>
        /// Formats one attribute as attributes[type][value]=price. For example, type Color, value
        /// Red and price 0 give attributes[Color][Red]=0.
        /// </summary>
        private const String attributeTemp = "attributes[{0}][{1}]={2}";
        private const String attributeDelim = "&";
        

        /// <summary>
        /// Returns the new variant id, "invalid" for an unsupported-parameter reply,
        /// "alreadyExists", exception text, or an empty string. The checks run in order and a later
        /// match overwrites an earlier one, so an already-exists message wins.
        /// </summary>
        public static String add(a2cSimpleConnector api, a2cProductUpdate pItem, Boolean showProgress = true)
        {
            if(Settings.WelvoliaSettings.Default.a2cPullFromWebsiteOnly) return "";

            if (showProgress) Prompts.cProgressBox.UpdateProgress(0, 1, "Adding WebSite Product Variant");
            String result = "";
            if(pItem.id == null) return "";
           
            Dictionary<String, String> param1 = new Dictionary<String, String>();
            param1["product_id"] = pItem.id;
            param1["model"] = cString.Trim(pItem.model);
            // qty is captured before the fallback clears pItem.quantity, so the second pass can
            // still send the original quantity.
            Int32 qty = Helper_Classes.cConvert.ToInt(pItem.quantity);
            if (pItem.quantity != null) param1["quantity"] = Helper_Classes.cConvert.ToString(qty);
            String attributesQueryString = "";
            try
            {
                List<String> attrList = new List<String>();
                foreach (a2cAttribute attr in pItem.attributes)
                {
                    String valuef = attr.value;
                    // An empty value becomes a space so the fragment keeps its [value] segment.
                    // For example, type Size, empty value and price 2 give attributes[Size][ ]=2.
                    if (valuef == "") valuef = " ";
                    attrList.Add(String.Format(attributeTemp, attr.type, valuef, attr.price));
                }
                if (attrList.Count > 0)
                {
                    // The fragments are joined with & into one value. The connector URL-encodes
                    // it, then unescapes that part and strips the leading attributes= so each
                    // fragment becomes its own parameter.
                    String supper = String.Join(attributeDelim, attrList.ToArray());
                    param1["attributes"] = supper;
                }
            }
            catch { };

             String sResult = api.initRequest("product.variant.add", param1).ToString();
            try
            {
                Json.response result1 = a2cInterface.Deserialize<Json.response>(sResult, api);
                if(result1 != null)
                {
                    a2cError.RecordError(result1);
                    if (result1.result != null)
                    {  
                        if(result1.result.product_variant_id != null ) result =  result1.result.product_variant_id;
                    }
                    // return_message is read without a null check. If it is null, the exception is
                    // caught below and the result becomes the exception text.
                    if (result1.return_message.Contains("not supported"))
                    {
                        if (result1.return_message.Contains("Parameter 'quantity' is not valid or is not supported for this cart."))
                        {
                            //multi-warehouse platform
                            //quantity update must be done on product_variant.update
                            //therefore, create the variant without quantity then we do a second pass with update
                            pItem.quantity = null;
                            // Recurses with quantity cleared, which changes the caller's item. It
                            // then sends the saved quantity through update, using the new variant
                            // id and the parent product id.
                            String id2 = add(api, pItem, true);
                            result = id2;
                            a2cProductUpdate new_item = new a2cProductUpdate(id2);
                            new_item.product_id = pItem.id;
                            new_item.name = pItem.name;
                            new_item.quantity = qty;
                            update(api, new_item);
                        }
                        else result = "invalid";
                    }
                    if (result1.return_message.Contains("already exists"))
                    {
                        result = "alreadyExists";
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, the result is the exception message followed by the stack
                // trace on a new line.
                String error = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                result = String.Format(error, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }
            if (showProgress) Prompts.cProgressBox.UpdateProgress(1, 1, "Adding WebSite Product Variant");
            return result;
        }

        /// <summary>
        /// Sends id as the variant id, plus product_id when it is non-empty. Returns
        /// "product_variant_id: X" only when the reply lists updated items; otherwise it returns an
        /// empty string or exception text.
        /// </summary>
        public static String update(a2cSimpleConnector api, a2cProductUpdate pItem, Boolean showProgress = true)
        {
            if (Settings.WelvoliaSettings.Default.a2cPullFromWebsiteOnly) return "";

            if (showProgress) Prompts.cProgressBox.UpdateProgress(0, 1, "Updating WebSite Product Variant");

            String result = "";
            if (pItem.id == null) return "";

            Dictionary<String, String> param1 = new Dictionary<String, String>();
           
            param1["id"] = pItem.id.ToString();
            if (pItem.product_id != null && pItem.product_id != "") param1["product_id"] = pItem.product_id;
            if (pItem.quantity != null) param1["quantity"] = Helper_Classes.cConvert.ToString(pItem.quantity);
            if(pItem.manage_stock != null) param1["manage_stock"] = pItem.manage_stock;
            try
            {
                List<String> attrList = new List<String>();
                foreach (a2cAttribute attr in pItem.attributes)
                {
                    String value1 = attr.value;
                    if (value1 == "") value1 = " ";
                    attrList.Add(String.Format(attributeTemp, attr.type, value1, attr.price));
                }
                if (attrList.Count > 0)
                {
                    String supper = String.Join(attributeDelim, attrList.ToArray());
                    // Attributes go under the options key here. Because the query then contains no
                    // attributes=attributes, initRequest does not unpack it, and the fragment is
                    // sent as one encoded value.
                    param1["options"] = supper;
                }
            }
            catch { };
            
            String sResult = api.initRequest("product.variant.update", param1).ToString();
            try
            {
                Json.response result1 = a2cInterface.Deserialize<Json.response>(sResult, api);
                if(result1 != null)
                {
                    a2cError.RecordError(result1);
                    if (result1.result != null)
                    {  
                        if(result1.result.updated_items != null )
                        {
                            result =  String.Format("product_variant_id: {0}", result1.result.product_variant_id);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                String error = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                result = String.Format(error, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }
            if (showProgress) Prompts.cProgressBox.UpdateProgress(1, 1, "Updating WebSite Product Variant");
            return result;
        }
    }
}
