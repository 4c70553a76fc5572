/*
 * Pulls orders from Api2Cart-connected stores through "order.list" and pushes shipment and status
 * changes back through "order.shipment.add" and "order.update". Each method builds a string
 * dictionary of arguments, sends it with the connector's initRequest, deserializes the reply and
 * passes it to a2cError.RecordError. Exceptions raised after the request is sent are recorded
 * rather than thrown. The cursor-based list overloads follow the reply's pagination next cursor
 * recursively, so one call gathers every later page. The write methods return an empty string at
 * once when a2cPullFromWebsiteOnly is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WebOrderModule.Settings;


namespace WebOrderModule.Api2Cart
{
	/// <summary>
	/// Holds an option id and its value exactly as passed to the constructor.
	/// </summary>
	public class a2cOptionValue
	{
		public a2cOptionValue(string pId, string pValue)
		{
			id = pId;
			value = pValue;
		}
		public string id { get; set; }
		public string value { get; set; }
	}


	public class a2cOrder
	{
		/// <summary>
		/// Offset-based listing: fetches one page of count orders starting at start, with no
		/// pagination following. It returns an empty list when the reply is null or has no orders.
		/// </summary>
		public static List<Json.Order> list_json(a2cSimpleConnector api, int start, int count, string modified_from, Model.Api2CartCred cartCred)
		{
			var retVal = "";
			var lstOrders = new List<Json.Order>();
			var args = new Dictionary<string, string>();
			args["params"] = "force_all";
			args["start"] = start.ToString();
			args["count"] = count.ToString();
			args["modified_from"] = modified_from;
			// The filter status depends on cart type, e.g. Shopify sends "Closed", Prestashop
			// "Shipped", and any type not listed keeps "Complete".
			if (WelvoliaSettings.Default.a2cShippedOnly)
			{
				var w = "Complete";  //magento 1
				switch (cartCred.CartType)
				{
					case "BigcommerceApi":
					case "Woocommerce":
						w = "Completed";
						break;
					case "Prestashop":
						w = "Shipped";
						break;
					case "Shopify":
						w = "Closed";
						break;
				}
				args["order_status"] = w;
			}
			// The request is sent outside the try block, so an exception thrown while sending
			// reaches the caller instead of being recorded.
			var response = api.initRequest("order.list", args).ToString();
			try
			{
				var oResponse = a2cInterface.Deserialize<Api2Cart.Json.response>(response, api);
				if (oResponse != null)
				{
					// The whole reply is passed on before its orders are read, whether or not it
					// holds any.
					a2cError.RecordError(oResponse);
					if (oResponse.result != null)
					{
						if (oResponse.result.order != null)
						{
							if (oResponse.result.order.Any())
							{
								foreach (var i in oResponse.result.order)
								{
									// Each order is stamped with the store's ApiKey and Name so it
									// carries the store it came from.
									i.store_Key = cartCred.ApiKey;
									i.apiStoreName = cartCred.Name;
									lstOrders.Add(i);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The formatted message stays local; the exception is recorded, and any orders
				// added before the failure are still returned.
				var m = "Exception: {0}" + System.Environment.NewLine + "Stack Trace: {1}";
				retVal = String.Format(m, ex.Message, ex.StackTrace);
				a2cError.RecordError(ex);
			}
			return lstOrders;
		}


		//Append the next_cursor to the source request to return the next batch of Orders
		//Append the previous_cursor to the source request to return the previous batch of Orders
		public static List<Json.Order> list_json(a2cSimpleConnector api, int count, string modified_from, Model.Api2CartCred cartCred)
		{
			// Cursor-based listing: fetches the first page by count and modified_from, then
			// appends all later pages through the string overload.
			var retVal = "";
			var lstOrders = new List<Json.Order>();
			var args = new Dictionary<string, string>();
			var next = "";
			var previous = "";
			args["params"] = "force_all";
			args["count"] = count.ToString();
			args["modified_from"] = modified_from;
			if (WelvoliaSettings.Default.a2cShippedOnly)
			{
				var w = "Complete";  //magento 1
				switch (cartCred.CartType)
				{
					case "BigcommerceApi":
					case "Woocommerce":
						w = "Completed";
						break;
					case "Prestashop":
						w = "Shipped";
						break;
					case "Shopify":
						w = "Closed";
						break;
				}
				args["order_status"] = w;
			}
			var response = api.initRequest("order.list", args).ToString();
			try
			{
				var oResponse = a2cInterface.Deserialize<Api2Cart.Json.response>(response, api);
				if (oResponse != null)
				{
					a2cError.RecordError(oResponse);
					if (oResponse.pagination != null)
					{
						next = oResponse.pagination.next;
						previous = oResponse.pagination.previous;
					}
					if (oResponse.result != null)
					{
						if (oResponse.result.order != null)
						{
							if (oResponse.result.order.Any())
							{
								foreach (var i in oResponse.result.order)
								{
									i.store_Key = cartCred.ApiKey;
									i.apiStoreName = cartCred.Name;
									lstOrders.Add(i);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				var m = "Exception: {0}" + System.Environment.NewLine + "Stack Trace: {1}";
				retVal = String.Format(m, ex.Message, ex.StackTrace);
				a2cError.RecordError(ex);
			}
			// A non-empty next cursor triggers the cursor overload, which recurses in turn. For
			// example, three pages give this call plus two nested calls, and the lists are joined
			// in page order.
			if (next != null && next != "")
			{
				var tmpOrders = list_json(api, next, modified_from, cartCred);
				lstOrders.AddRange(tmpOrders);
			}
			return lstOrders;
		}


		//Append the next_cursor to the source request to return the next batch of Orders
		//Append the previous_cursor to the source request to return the previous batch of Orders
		public static List<Json.Order> list_json(a2cSimpleConnector api, string count, string modified_from, Model.Api2CartCred cartCred)
		{
			// The string parameter is sent as page_cursor, and neither count nor modified_from is
			// sent. modified_from is only handed on to the next recursive call.
			var retVal = "";
			var lstOrders = new List<Json.Order>();
			var args = new Dictionary<string, string>();
			var next = "";
			var previous = "";
			args["params"] = "force_all";
			args["page_cursor"] = count.ToString();
			if (WelvoliaSettings.Default.a2cShippedOnly)
			{
				var w = "Complete";  //magento 1
				switch (cartCred.CartType)
				{
					case "BigcommerceApi":
					case "Woocommerce":
						w = "Completed";
						break;
					case "Prestashop":
						w = "Shipped";
						break;
					case "Shopify":
						w = "Closed";
						break;
				}
				args["order_status"] = w;
			}
			var response = api.initRequest("order.list", args).ToString();
			try
			{
				var oResponse = a2cInterface.Deserialize<Api2Cart.Json.response>(response, api);
				if (oResponse != null)
				{
					a2cError.RecordError(oResponse);
					if (oResponse.pagination != null)
					{
						next = oResponse.pagination.next;
						previous = oResponse.pagination.previous;
					}
					if (oResponse.result != null)
					{
						if (oResponse.result.order != null)
						{
							if (oResponse.result.order.Any())
							{
								foreach (var i in oResponse.result.order)
								{
									i.store_Key = cartCred.ApiKey;
									i.apiStoreName = cartCred.Name;
									lstOrders.Add(i);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				var m = "Exception: {0}" + System.Environment.NewLine + "Stack Trace: {1}";
				retVal = String.Format(m, ex.Message, ex.StackTrace);
				a2cError.RecordError(ex);
			}
			// The recursion depth grows by one for each remaining page and stops when a reply has
			// a null or empty next cursor.
			if (next != null && next != "")
			{
				var tmpOrders = list_json(api, next, modified_from, cartCred);
				lstOrders.AddRange(tmpOrders);
			}
			return lstOrders;
		}

		//The parameters "shipment_provider" and "tracking_numbers" can be specified as an array
		public static string shipment_add(a2cSimpleConnector api, Model.WebOrderHeader orderHeader)
		{
			// Returns "" without a request when the pull-only setting is on. Otherwise it returns
			// either the shipment id text or the exception text.
			if (WelvoliaSettings.Default.a2cPullFromWebsiteOnly) return "";
			var retVal = "";
			var args = new Dictionary<string, string>();
			args["order_id"] = orderHeader.OrderGUID;
			args["shipment_provider"] = orderHeader.ShippedVia;
			var sId = CustomSettings.Default.ShippedViaId;
			// The argument value is a query fragment that holds the tracking number twice, e.g.
			// number ABC123 and ShippedViaId 2 give
			// "tracking_numbers[]=ABC123&tracking_numbers[2]=ABC123".
			args["tracking_numbers"] = string.Format("tracking_numbers[]={0}&tracking_numbers[{1}]={0}", orderHeader.ShippingTrackingNumber, sId);
			var response = api.initRequest("order.shipment.add", args).ToString();
			try
			{
				var oResponse = a2cInterface.Deserialize<Api2Cart.Json.response>(response, api);
				if (oResponse != null)
				{
					a2cError.RecordError(oResponse);
					if (oResponse.result != null)
					{
						// The header passed in is changed in place, and only when a shipment_id
						// comes back.
						if (oResponse.result.shipment_id != null)
						{
							retVal = String.Format("shipment_id: {0}", oResponse.result.shipment_id);
							orderHeader.ReadyToShip = false;
							orderHeader.IsShipped = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				var m = "Exception: {0}" + System.Environment.NewLine + "Stack Trace: {1}";
				retVal = String.Format(m, ex.Message, ex.StackTrace);
				a2cError.RecordError(ex);
			}
			return retVal;
		}


		/// <summary>
		/// Sends OrderNumber as order_id and Status as order_status. It returns "" when the reply
		/// has no updated_items.
		/// </summary>
		public static string update(a2cSimpleConnector api, a2cOrderUpdate orderHeader)
		{
			if (WelvoliaSettings.Default.a2cPullFromWebsiteOnly) return "";
			var retVal = "";
			var args = new Dictionary<string, string>();
			args["order_id"] = orderHeader.OrderNumber;
			args["order_status"] = orderHeader.Status;
			var response = api.initRequest("order.update", args).ToString();
			try
			{
				var oResponse = a2cInterface.Deserialize<Api2Cart.Json.response>(response, api);
				if (oResponse != null)
				{
					a2cError.RecordError(oResponse);
					if (oResponse.result != null)
					{
						if (oResponse.result.updated_items != null)
						{
							retVal = String.Format("Updated Items: {0}", oResponse.result.updated_items);
						}
					}
				}
			}
			catch (Exception ex)
			{
				var m = "Exception: {0}" + System.Environment.NewLine + "Stack Trace: {1}";
				retVal = String.Format(m, ex.Message, ex.StackTrace);
				a2cError.RecordError(ex);
			}
			return retVal;
		}

		/// <summary>
		/// Only a shipped header causes a request, and otherwise "" is returned. The status mapping
		/// differs from the list filter: BigcommerceApi and Woocommerce fall to the default
		/// "Complete" here rather than "Completed".
		/// </summary>
		public static string update(a2cSimpleConnector api, Model.WebOrderHeader orderHeader, Model.Api2CartCred cartCred)
		{
			if (WelvoliaSettings.Default.a2cPullFromWebsiteOnly) return "";
			var retVal = "";
			var upd = new a2cOrderUpdate();
			upd.OrderNumber = orderHeader.OrderNumber;

			var w = "";
			if (orderHeader.IsShipped == true)
			{
				switch (cartCred.CartType)
				{
					case "Prestashop":
						w = "Shipped";
						break;
					case "Shopify":
						w = "Closed";
						break;
					default:
						w = "Complete";  //magento 1
						break;
				}
				upd.Status = w;
				// The inner overload checks a2cPullFromWebsiteOnly again and builds the arguments
				// from upd.
				retVal = update(api, upd);
			}
			return retVal;
		}
	}

	/// <summary>
	/// Name, Color and Size start as empty strings, while model starts as null.
	/// </summary>
	public class a2cOrderProduct
	{
		public a2cOrderProduct()
		{
			Name = "";
			Color = "";
			Size = "";
		}
		public string Name { get; set; }
		public string Color { get; set; }
		public string Size { get; set; }
		public string model { get; set; }
	}

	/// <summary>
	/// Carries the order number and target status into the update method that sends "order.update".
	/// </summary>
	public class a2cOrderUpdate
	{
		public a2cOrderUpdate() { }
		public string OrderNumber { get; set; }
		public string Status { get; set; }
	}
}
