/*
 * Sends product operations to a remote store through the connector and turns the replies into XML
 * or JSON product models. A typical request method fills a string dictionary with parameters and
 * calls api.initRequest with a method name such as "product.add" or "product.list". It parses the
 * reply with a2cInterface.Deserialize, passes the parsed response to a2cError.RecordError, and
 * then reads ids, product arrays or counts from it. Write methods check the WsiSettings
 * pull-from-website-only flag first and return early without any request when it is set. The
 * list_json overloads page through the catalogue, two of them by following pagination cursors
 * recursively, while parseOrderProductName and getSizeColor only parse data already in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using WebOrderModule.Api2Cart.Xml;
using WebOrderModule.Api2Cart.Json;

namespace WebOrderModule.Api2Cart
{
    public class a2cProduct
    {
        // method function for adding a product
        public static String add(a2cSimpleConnector api, a2cProductUpdate pItem)
        {
            // When the pull-only setting is on, nothing is created remotely and the caller gets an
            // empty string. That is the same value returned when the reply has no result, so an
            // empty string does not by itself mean the product exists.
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            String resultString = "";

            List<Xml.Product> products = new List<Xml.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>(); 
            @params["name"] = pItem.name;
            @params["model"] = pItem.model;
            @params["description"] = pItem.description; 
            // The parameter dictionary holds strings only, so the price is converted through
            // cConvert before it is sent.
            @params["price"] = Helper_Classes.cConvert.ToString(pItem.price);

            // The request is sent outside the try block, so an exception thrown by initRequest
            // itself is not caught here and reaches the caller.
            String resultStream = api.initRequest("product.add", @params).ToString(); 
            try
            {
                // This overload parses the reply into the XML response model, so the connector's
                // output must fit Xml.response.
                Xml.response rspXML = (Xml.response)a2cInterface.Deserialize<Xml.response>(resultStream, api);
                if (rspXML != null)
                {
                    // Every parsed response is handed to the error recorder before the result is
                    // read, whether or not a result is present.
                    a2cError.RecordError(rspXML);

                    if (rspXML.result != null)
                    {
                        // There is no space after the colon: a new id of 123 gives
                        // "product_id:123". Callers that split this string depend on that exact
                        // format.
                        resultString = String.Format("product_id:{0}", rspXML.result.product_id);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the formatted exception text is returned instead of an id, so callers
                // tell success from failure by checking for the "product_id:" or "Exception:"
                // prefix.
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }
            
            return resultString;
        }

        /// <summary>
        /// Copies the web name, SKU, description and price into an a2cProductUpdate and creates the
        /// product through the JSON path, not the XML overload above.
        /// </summary>
        public static String add(a2cSimpleConnector api, Model.InvWebField pItem, Model.Api2CartCred siteCred)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            a2cProductUpdate item = new a2cProductUpdate();
            item.name = pItem.WebName;
            item.model = pItem.WebSku;
            item.description = pItem.WebDescription;
            item.price = pItem.WebPrice;

            return add_json(api, item, siteCred);
        }

        public static String add_json(a2cSimpleConnector api, a2cProductUpdate pItem, Model.Api2CartCred siteCred)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["name"] = pItem.name;
            @params["model"] = pItem.model;
            @params["description"] = pItem.description;
            @params["price"] = Helper_Classes.cConvert.ToString(pItem.price);

            // For one cart type, matched by an exact and case-sensitive string, the product is
            // created with type set to configurable. Other cart types send no type parameter at
            // all.
            if (siteCred.CartType == "Woocommerce")
                @params["type"] = "configurable";

            String resultStream = api.initRequest("product.add", @params).ToString();
            try
            {
                // Same flow as the XML add, but the reply is parsed into the JSON response model.
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        resultString = String.Format("product_id:{0}", rspJSON.result.product_id);
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return resultString;
        }

        /// <summary>
        /// Asks for every attribute with all fields and copies each returned Json.Attributes into a
        /// new list. A null result, a null or empty attribute array, or an exception all yield an
        /// empty list.
        /// </summary>
        public static List<Json.Attributes> attribute_list(a2cSimpleConnector api, a2cProductUpdate pItem)
        {
            String resultStream = "";

            Dictionary<string, string> @params = new Dictionary<string, string>();
            // "force_all" asks the service for all fields of each attribute.
            @params["params"] = "force_all";

            resultStream = api.initRequest("attribute.list", @params).ToString();

            List<Json.Attributes> list = new List<Json.Attributes>();
            try
            {
                resultStream = resultStream;
                Json.response responseData = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (responseData != null)
                {
                    a2cError.RecordError(responseData);
                    if (responseData.result != null)
                    {
                        if (responseData.result.attribute != null)
                        {
                            if (responseData.result.attribute.Length > 0)
                            {
                                foreach (Json.Attributes attr in responseData.result.attribute)
                                {
                                    list.Add(attr);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + " StackTrace: {1}";
                resultStream = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return list;
        }

        // method to get child products of parent product (id needs to be passed in to this)
        public static List<Json.Children> child_item_list(a2cSimpleConnector api, a2cProductUpdate pItem, String lang_id)
        {
            // The child list is built from the reply only; nothing here is returned to the caller
            // except childList.
            String resultString = "";

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["params"] = "force_all";
            // The parent product id comes from pItem.id and must be set before the call.
            @params["product_id"] = pItem.id;
            // Only a non-empty language id is meant to be sent. A null lang_id is not equal to "",
            // so null is still added as the parameter value.
            if (lang_id != "")
                @params["lang_id"] = lang_id;

            String resultStream = api.initRequest("product.child_item.list", @params).ToString();

            List<Json.Children> childList = new List<Json.Children>();
            try
            {
                resultString = resultStream;
                Json.response responseInvoice = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (responseInvoice != null)
                {
                    a2cError.RecordError(responseInvoice);

                    if (responseInvoice.result != null)
                    {
                        // children is read without a null check. A reply with a result but no
                        // children array throws here, and the empty catch below turns that into an
                        // empty list with nothing recorded.
                        if (responseInvoice.result.children.Length > 0)
                        {
                            foreach (Json.Children child in responseInvoice.result.children)
                            {
                                childList.Add(child);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return childList;
        }

        // method to find product(s) in website and return as Product object
        public static List<Xml.Product> find(a2cSimpleConnector api, a2cProductFind pItem)
        {
            // Holds the exception text in the catch block; the method itself always returns the
            // product list.
            String resultString = "";

            List<Xml.Product> products = new List<Xml.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();
            
            // find_value is always sent, while the other three search options are added only when
            // they are not the empty string.
            @params["find_value"] = pItem.find_value;
            if (pItem.find_where != "")
                @params["find_where"] = pItem.find_where;
            if (pItem.find_params != "")
                @params["find_params"] = pItem.find_params;
            if (pItem.find_what != "")
                @params["find_what"] = pItem.find_what;


            // The same "product.find" call as find_json, but this overload parses the reply as
            // XML.
            String resultStream = api.initRequest("product.find", @params).ToString(); 
            
            try
            {
                Xml.response rspXML = (Xml.response)a2cInterface.Deserialize<Xml.response>(resultStream, api);
                if (rspXML != null)
                {
                    a2cError.RecordError(rspXML);

                    if (rspXML.result != null)
                    {
                        // product is read without a null check. When the result has no product
                        // array, the exception is caught below, recorded, and an empty list is
                        // returned.
                        if (rspXML.result.product.Length > 0)
                        {
                            foreach (Xml.Product prod in rspXML.result.product)
                            {
                                products.Add(prod);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return products;
        }

        public static List<Json.Product> find_json(a2cSimpleConnector api, a2cProductFind pItem, bool showProgress = true)
        {
            // The progress box is set to 0 of 1 before the request and to 1 of 1 after it.
            // Exceptions from parsing are caught, so the closing update still runs unless
            // initRequest itself throws.
            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(0, 1, "Finding WebSite Products");

            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();

            @params["find_value"] = pItem.find_value;
            if (pItem.find_where != "")
                @params["find_where"] = pItem.find_where;
            if (pItem.find_params != "")
                @params["find_params"] = pItem.find_params;
            if (pItem.find_what != "")
                @params["find_what"] = pItem.find_what;


            // Search parameters are built exactly as in the XML find above.
            String resultStream = api.initRequest("product.find", @params).ToString();

            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        // Unlike the XML find, a missing product array is checked for here. A "not
                        // found" message leaves the list empty, as does any other reply without
                        // products.
                        if (rspJSON.result.product != null)
                        {
                            if (rspJSON.result.product.Length > 0)
                            {
                                foreach (Json.Product prod in rspJSON.result.product)
                                {
                                    products.Add(prod);
                                }
                            }
                        }
                        else if (rspJSON.return_message.Contains("Item not found"))
                        {
                            // ignore
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            // Closes the progress step opened at the top of the method.
            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(1, 1, "Finding WebSite Products");

            return products;
        }

        // method to find product(s) by inventory sku
        public static List<Json.Product> find_json(a2cSimpleConnector api, Model.Inventory inventory)
        {
            // Searches the model field for the inventory SKU. It sets no find_params, unlike the
            // InvWebField overloads, which also pass whole_words.
            a2cProductFind pItem = new a2cProductFind("");
            pItem.find_where = "model";
            pItem.find_value = inventory.Sku;

            return find_json(api, pItem);
        }

        public static List<Json.Product> find_json(a2cSimpleConnector api, Model.InvWebField invWebField)
        {
            a2cProductFind pItem = new a2cProductFind("");
            pItem.find_where = "model";
            pItem.find_value = invWebField.WebSku;
            // whole_words is sent as find_params so the SKU is searched with the whole_words
            // option rather than the bare model search used by the Inventory overload.
            pItem.find_params = "whole_words"; 

            return find_json(api, pItem);
        }

        public static List<Json.Product> find_json(a2cSimpleConnector api, Model.InvWebField invWebField, Model.Api2CartCred cartCred, bool showProgress = true)
        {
            a2cProductFind pItem = new a2cProductFind("");
            // The two cart types in the first case search the sku field, and every other cart type
            // searches the model field. In both branches the web SKU is matched with whole_words,
            // and the cart type string must match exactly, including case.
            switch (cartCred.CartType)
            {
                case "Prestashop":
                case "Shopify":
                    pItem.find_where = "sku";
                    pItem.find_value = invWebField.WebSku;
                    pItem.find_params = "whole_words";
                    break;
                default:
                    pItem.find_where = "model";
                    pItem.find_value = invWebField.WebSku;
                    pItem.find_params = "whole_words";
                    break;
            }

            // Forwards showProgress so batch callers can suppress the per-call progress updates.
            return find_json(api, pItem, showProgress);
        }

        /// <summary>
        /// Builds an order line from a product variant. The name is copied, colour and size are
        /// resolved by looking up each combination's value_id in the supplied option lists, and the
        /// model is taken from u_sku with u_model as a fallback.
        /// </summary>
        public static a2cOrderProduct getSizeColor(Json.Product_Variant variant, List<a2cOptionValue> listColor, List<a2cOptionValue> listSize)
        {
            a2cOrderProduct orderProduct = new a2cOrderProduct();

            orderProduct.Name = variant.name;

            // The predicate captures this local by closure. id is reassigned before every Find, so
            // each lookup compares against the current combination's value_id.
            String id = "";
            Predicate<a2cOptionValue> pred = delegate(a2cOptionValue pData)
            {
                if (pData.id == id)
                    return true;
                return false;
            };

            if (variant.combinations != null)
            {
                foreach (Json.Combinations comb in variant.combinations)
                {
                    if (comb.combination != null)
                    {
                        foreach (Json.Combination combination in comb.combination)
                        {
                            try
                            {
                                id = combination.value_id;
                                // The option name is upper-cased, so "Color", "color" and "COLOR"
                                // are all treated alike. If several combinations name the same
                                // option, the last one wins.
                                String value = combination.name.ToUpper();

                                if (value == "COLOR")
                                {
                                    // Find returns null when no option has this id. Reading .value
                                    // then throws, the empty catch swallows it, Color stays unset,
                                    // and the loop moves on; a null combination name is handled
                                    // the same way.
                                    a2cOptionValue colorValue = listColor.Find(pred);
                                    orderProduct.Color = colorValue.value;
                                }
                                else if (value == "SIZE")
                                {
                                    a2cOptionValue sizeValue = listSize.Find(pred);
                                    orderProduct.Size = sizeValue.value;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // The fallback applies only to an empty string. A null u_sku is kept, because null is
            // not equal to "".
            orderProduct.model = variant.u_sku;
            if (orderProduct.model == "")
                orderProduct.model = variant.u_model;

            return orderProduct;
        }

        /// <summary>
        /// Sends an image-add request for pItem.id with the given image name. The type parameter is
        /// sent for every cart type except the one named in the switch, and the reply is neither
        /// parsed nor passed to the error recorder.
        /// </summary>
        public static void image_add(a2cSimpleConnector api, a2cProductUpdate pItem, Model.Api2CartCred cartCred, String imageName, String imageType)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return;

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["product_id"] = pItem.id;
            @params["image_name"] = imageName;
            switch (cartCred.CartType)
            {
                case "Shopify":
                    break;
                default:
                    @params["type"] = imageType;
                    break;
            }
            @params["url"] = "";

            String resultStream = api.initRequest("product.image.add", @params).ToString();
        }

        public static void image_add(a2cSimpleConnector api, Model.InvWebField invWebField, String imageBase64, Model.Api2CartCred cartCred)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return;

            a2cProductUpdate pItem = new a2cProductUpdate(invWebField.WebId);
            pItem.imageBase64 = imageBase64;
        }

        /// <summary>
        /// Returns at most one product, fetched by id with all product and variant fields, and
        /// returns an empty list without any request when pItem.id is null.
        /// </summary>
        public static List<Xml.Product> info(a2cSimpleConnector api, a2cProductUpdate pItem)
        {
            String resultString = "";

            List<Xml.Product> products = new List<Xml.Product>();

            if (pItem.id == null)
                return products;

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["params"] = "force_all";
            @params["id"] = pItem.id;
            @params["product_variant_params"] = "force_all";

            String resultStream = api.initRequest("product.info", @params).ToString();
            try
            {
                // The service wraps a single product in a result element, while the response model
                // expects a product member. Renaming the element lets the product land in
                // rspXML.product; for example, {"return_code":0,"result":{...}} becomes
                // {"return_code":0,"product":{...}}.
                if (api.getDataFormat == "xml")
                {
                    // Replace changes every occurrence, including any nested element with the same
                    // name, not only the outer one.
                    resultStream = resultStream.Replace("<result>", "<product>");
                    resultStream = resultStream.Replace("</result>", "</product>");
                }
                else if (api.getDataFormat == "json")
                {
                    resultStream = resultStream.Replace("\"result\"", "\"product\"");
                }

                Xml.response rspXML = (Xml.response)a2cInterface.Deserialize<Xml.response>(resultStream, api);
                if (rspXML != null)
                {
                    a2cError.RecordError(rspXML);

                    if (rspXML.product != null)
                    {
                        try
                        {
                            Xml.Product prod = rspXML.product;
                            // A product parsed without an id is dropped, so the list is either
                            // empty or holds exactly one product.
                            if (prod.id != null)
                                products.Add(prod);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return products;
        }

        /// <summary>
        /// JSON version of info. The "result" key is always renamed to "product" before parsing,
        /// without checking the connector's data format.
        /// </summary>
        public static List<Json.Product> info_json(a2cSimpleConnector api, a2cProductUpdate pItem, Boolean showProgress = true)
        {
            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(0, 1, "Retrieving WebSite Product Information");

            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            // This early return comes after the opening progress update, so with a null id the
            // closing 1 of 1 update is never shown.
            if (pItem.id == null)
                return products;

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["params"] = "force_all";
            @params["id"] = pItem.id;
            @params["product_variant_params"] = "force_all";

            String resultStream = api.initRequest("product.info", @params).ToString();
            try
            {
                resultStream = resultStream.Replace("\"result\"", "\"product\"");
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.product != null)
                    {
                        try
                        {
                            Json.Product prod = rspJSON.product;
                            // Only a product that carries an id is returned; otherwise the list
                            // stays empty.
                            if (prod.id != null)
                                products.Add(prod);
                        }
                        catch
                        {
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(1, 1, "Retrieving WebSite Product Information");

            return products;
        }

        /// <summary>
        /// Fetches the first page of up to count products, tags each one with apiPk, and appends
        /// all later pages by following the pagination cursor. The result is the whole catalogue in
        /// one list.
        /// </summary>
        public static List<Json.Product> list_json(a2cSimpleConnector api, int count, String apiPk)
        {
            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();

            string nextPage = "";
            string previousPage = "";
            // Only these fields are requested for each product, together with full variant data
            // through product_variant_params.
            @params["params"] = "id,price,description,u_model,images,quantity,name,product_variants";
            @params["count"] = count.ToString();
            @params["product_variant_params"] = "force_all";


            String resultStream = api.initRequest("product.list", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    // Pagination is read before the product array. If reading products throws
                    // below, nextPage is already captured and the following pages are still
                    // fetched.
                    if (rspJSON.pagination != null)
                    {
                        nextPage = rspJSON.pagination.next;
                        previousPage = rspJSON.pagination.previous;
                    }

                    if (rspJSON.result != null)
                    {
                        // product is read without a null check. A missing array throws, the
                        // exception is recorded, and this page adds nothing.
                        if (rspJSON.result.product.Length > 0)
                        {
                            foreach (Json.Product prod in rspJSON.result.product)
                            {
                                // Every product is stamped with the apiPk supplied by the caller
                                // before it is added.
                                prod.apiPk = apiPk;
                                products.Add(prod);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            // "OK" is logged after every page, including pages whose parsing threw.
            api.writeLog(0, "OK");

            // recursion if more than 1 page i.e. "next"
            if (nextPage != null)
            {
                if (nextPage != "")
                {
                    // nextPage is a string, so this resolves to the cursor overload, which keeps
                    // recursing itself. For example, with count 250 and pages of 250 products,
                    // 1000 products need four requests: this one and three nested cursor calls,
                    // and every page adds one level to the call stack.
                    List<Json.Product> newProducts = a2cProduct.list_json(api, nextPage, apiPk);
                    products.AddRange(newProducts);
                }
            }

            return products;
        }

        /// <summary>
        /// Fetches one page starting at an offset and never follows pagination. The caller advances
        /// start itself, for example 0, 100, 200 with count 100, until a page comes back empty.
        /// </summary>
        public static List<Json.Product> list_json(a2cSimpleConnector api, int start, int count, String apiPk)
        {
            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();

            @params["params"] = "id,price,description,u_model,images,quantity,name,product_variants";
            // start and count are sent together; no page_cursor is used in this overload.
            @params["start"] = start.ToString();
            @params["count"] = count.ToString();
            @params["product_variant_params"] = "force_all";

            String resultStream = api.initRequest("product.list", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        // As in the count overload, a result without a product array throws here
                        // and the exception is recorded.
                        if (rspJSON.result.product.Length > 0)
                        {
                            foreach (Json.Product prod in rspJSON.result.product)
                            {
                                prod.apiPk = apiPk;
                                products.Add(prod);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            // Logged whether or not the page parsed.
            api.writeLog(0, "OK");

            // do not recursively call ... let caller decide

            return products;
        }

        /// <summary>
        /// Fetches the page named by pageCursor, tags its products with apiPk, and recurses while
        /// the reply names a next page, so it returns this page and all pages after it.
        /// </summary>
        public static List<Json.Product> list_json(a2cSimpleConnector api, String pageCursor, String apiPk)
        {
            String resultString = "";

            List<Json.Product> products = new List<Json.Product>();

            Dictionary<string, string> @params = new Dictionary<string, string>();

            string nextPage = "";
            string previousPage = "";
            // Like the first page from the count overload, cursor pages ask for product_variants
            // with full variant data.
            @params["params"] = "id,price,description,u_model,images,quantity,name,product_variants"; // this saves time on not requesting more data than we need
            // The cursor alone selects the page; no start or count is sent, so the page size comes
            // from the request that produced the cursor.
            @params["page_cursor"] = pageCursor;
            @params["product_variant_params"] = "force_all";

            String resultStream = api.initRequest("product.list", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.pagination != null)
                    {
                        nextPage = rspJSON.pagination.next;
                        previousPage = rspJSON.pagination.previous;
                    }

                    if (rspJSON.result != null)
                    {
                        // This overload checks for a missing product array, so an empty page ends
                        // cleanly without an exception.
                        if (rspJSON.result.product != null)
                        {
                            if (rspJSON.result.product.Length > 0)
                            {
                                foreach (Json.Product prod in rspJSON.result.product)
                                {
                                    prod.apiPk = apiPk;
                                    products.Add(prod);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                // In addition to the error recorder, the exception is written to the debug log.
                cDebug.log_Api2Cart("Exception caught. Message: " + ex.Message + ", StackTrace: " + ex.StackTrace);
                a2cError.RecordError(ex);
            }

            api.writeLog(0, "OK");

            // recursion if more than 1 page i.e. "next"
            if (nextPage != null)
            {
                // A null or empty next cursor ends the recursion; otherwise the remaining pages
                // are appended after this page's products.
                if (nextPage != "")
                {
                    List<Json.Product> newProducts = a2cProduct.list_json(api, nextPage, apiPk);
                    products.AddRange(newProducts);
                }
            }

            return products;
        }


        /// <summary>
        /// Adds a named option of the given type to a product and returns the new option id.
        /// </summary>
        public static String option_add(a2cSimpleConnector api, String product_id, String name, String type)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            String resultString = "";

            Dictionary<string, string> @params = new Dictionary<string, string>(); 
            @params["product_id"] = product_id;
            @params["name"] = name;
            @params["type"] = type;

            String resultStream = api.initRequest("product.option.add", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        // The raw option id is returned without a prefix, unlike add and
                        // manufacturer_add, which format their ids.
                        resultString = rspJSON.result.option_id;
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return resultString;
        }

        // method to create a manufacturer value in the site's product_manufacturer table
        public static String manufacturer_add(a2cSimpleConnector api, a2cProductUpdate pItem)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            String resultString = "";

            // Without a product id no request is sent and the caller gets an empty string.
            if (pItem.id == null)
                return "";

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["product_id"] = pItem.id;
            // When manufacturer is null, the request is still sent with only the product id.
            if (pItem.manufacturer != null)
                @params["manufacturer"] = pItem.manufacturer;

            String resultStream = api.initRequest("product.manufacturer.add", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        if (rspJSON.result.manufacturer_id != null)
                        {
                            // This format has a space after the colon, for example
                            // "manufacturer_id: 7", unlike the "product_id:" string built by add.
                            resultString = String.Format("manufacturer_id: {0}", rspJSON.result.manufacturer_id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return resultString;
        }

        /// <summary>
        /// Splits an order line name into product name, colour and size. For example, "T-Shirt -
        /// Color : Red, Size : L" splits on "-" into "T", "Shirt " and " Color : Red, Size : L".
        /// Name becomes "T" and then "Shirt", because the last plain segment wins; Color becomes
        /// "Red" and Size becomes "L".
        /// </summary>
        public static a2cOrderProduct parseOrderProductName(String name)
        {
            a2cOrderProduct item = new a2cOrderProduct();

            String[] stringSeparators = new String[] { "-" };
            // A null name throws here, and the exception reaches the caller.
            String[] partsByName = name.Split(stringSeparators, StringSplitOptions.None);
            foreach (String nameItem in partsByName)
            {
                string nameItemT = nameItem.Trim();
                // Segments are matched on "Color" and "Size" as case-sensitive prefixes of the
                // trimmed text.
                if (nameItemT.StartsWith("Color") | nameItemT.StartsWith("Size"))
                {
                    String[] stringSeparators2 = new String[] { "," };
                    String[] partsByColorAndSize = nameItemT.Split(stringSeparators2, StringSplitOptions.None);
                    foreach (String nameItem2 in partsByColorAndSize)
                    {
                        string nameItem2T = nameItem2.Trim();
                        if (nameItem2T.StartsWith("Color"))
                        {
                            // Only the exact "Color : " spacing is stripped. "Color:Red" is kept
                            // whole as the colour, and Replace removes every occurrence of the
                            // pattern, not only the leading one.
                            String color = nameItem2T.Replace("Color : ", "");
                            item.Color = color;
                        }
                        if (nameItem2T.StartsWith("Size"))
                        {
                            // The same exact-spacing rule applies to the size prefix "Size : ".
                            String size = nameItem2T.Replace("Size : ", "");
                            item.Size = size;
                        }
                    }
                }
                else
                {
                    item.Name = nameItemT;
                }
            }

            return item;
        }

        // method function for updating a product
        public static String update(a2cSimpleConnector api, a2cProductUpdate pItem, Boolean showProgress = true)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(0, 1, "Updating WebSite Products");

            String resultString = "";

            // A null id returns "" after the opening progress update, so the closing update is not
            // shown in that case.
            if (pItem.id == null)
                return "";

            Dictionary<string, string> @params = new Dictionary<string, string>(); 
            
            @params["id"] = pItem.id;

            // Only fields that are not null are sent, so the update changes just those fields and
            // leaves the rest of the remote product as it is.
            if (pItem.quantity != null)
            {
                if (pItem.cartType == "BigcommerceApi")
                {
                    // convert to int... BC only accepts ints
                    int iQty = Helper_Classes.cConvert.ToInt(pItem.quantity);
                    @params["quantity"] = iQty.ToString(); 
                }
                else
                {
                    @params["quantity"] = Helper_Classes.cConvert.ToString(pItem.quantity);
                }
            }
            if (pItem.cost_price != null)
                @params["cost_price"] = Helper_Classes.cConvert.ToString(pItem.cost_price);
            if (pItem.description != null)
                @params["description"] = Helper_Classes.cConvert.ToString(pItem.description);
            if (pItem.increase_quantity != null)
                @params["increase_quantity"] = Helper_Classes.cConvert.ToString(pItem.increase_quantity);
            if (pItem.name != null)
                @params["name"] = Helper_Classes.cConvert.ToString(pItem.name);
            if (pItem.price != null)
                @params["price"] = Helper_Classes.cConvert.ToString(pItem.price);
            if (pItem.reduce_quantity != null)
                @params["reduce_quantity"] = Helper_Classes.cConvert.ToString(pItem.reduce_quantity);
            if (pItem.retail_price != null)
                @params["retail_price"] = Helper_Classes.cConvert.ToString(pItem.retail_price);
            if (pItem.short_description != null)
                @params["short_description"] = Helper_Classes.cConvert.ToString(pItem.short_description);
            if (pItem.sku != null)
                @params["sku"] = Helper_Classes.cConvert.ToString(pItem.sku);
            if (pItem.special_price != null)
                @params["special_price"] = Helper_Classes.cConvert.ToString(pItem.special_price);
            if (pItem.weight != null)
                @params["weight"] = Helper_Classes.cConvert.ToString(pItem.weight);
            // For that same cart type the manufacturer fields are never sent, even when they are
            // set.
            if (pItem.cartType != "BigcommerceApi")
            {
                if (pItem.manufacturer != null)
                    @params["manufacturer"] = pItem.manufacturer;
                if (pItem.manufacturer_id != null)
                    @params["manufacturer_id"] = pItem.manufacturer_id;
            }
            // manage_stock is passed through as it is, without cConvert.
            if (pItem.manage_stock != null)
                @params["manage_stock"] = pItem.manage_stock;

            String resultStream = api.initRequest("product.update", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        if (rspJSON.result.updated_items != null)
                        {
                            // For example, a reply reporting 1 updated item gives "Updated Items:
                            // 1". On an exception the formatted exception text is returned
                            // instead.
                            resultString = String.Format("Updated Items: {0}", rspJSON.result.updated_items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            if (showProgress)
                Prompts.cProgressBox.UpdateProgress(1, 1, "Updating WebSite Products");

            return resultString;
        }


        /// <summary>
        /// Adds a variant to the product in pItem.id, sending the model when it is set. It returns
        /// "Updated Items: n" from the reply, "" when the id is null or the pull-only flag is on,
        /// or the exception text on failure.
        /// </summary>
        public static String variant_add(a2cSimpleConnector api, a2cProductUpdate pItem)
        {
            if (Settings.WsiSettings.Default.a2cPullFromWebsiteOnly)
                return "";

            String resultString = "";

            if (pItem.id == null)
                return "";

            Dictionary<string, string> @params = new Dictionary<string, string>();
            @params["product_id"] = pItem.id;
            if (pItem.model != null)
                @params["model"] = Helper_Classes.cConvert.ToString(pItem.model);

            String resultStream = api.initRequest("product.variant.add", @params).ToString();
            try
            {
                Json.response rspJSON = (Json.response)a2cInterface.Deserialize<Json.response>(resultStream, api);
                if (rspJSON != null)
                {
                    a2cError.RecordError(rspJSON);

                    if (rspJSON.result != null)
                    {
                        if (rspJSON.result.updated_items != null)
                        {
                            resultString = String.Format("Updated Items: {0}", rspJSON.result.updated_items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String exceptionMsg = "Exception: {0}" + Environment.NewLine + "Stack Trace: {1}";
                resultString = String.Format(exceptionMsg, ex.Message, ex.StackTrace);
                a2cError.RecordError(ex);
            }

            return resultString;
        }
    }
}
