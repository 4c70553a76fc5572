/*
 * Builds flat report rows from web order data, one per order detail line or one per order header.
 * The constructors copy fields into private storage or auto-properties. Computed getters then
 * derive rounded money values, extended cost, margin, and year, month, weekday and hours-to-ship
 * breakdowns. Most derived getters wrap their work in a try/catch and return an empty string or
 * zero when a date is missing or a division fails.
 */
using System;
using System.Globalization;

using Model;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// A report row; money getters round to two places on read, while the setters keep full
    /// precision.
    /// </summary>
    internal class cReportElement
    {
        private string sku;
        private string description;
        private string description2;
        private string websku;
        private string webname;
        private string webid;
        private string ordernumber;
        private string category;
        private string department;
        private string size;
        private string attribute;
        private string username;
        private string customerid;
        private string customername;
        private string customeridname;
        private string customeremail;
        private string vendorcode;
        private string vendorname;
        private decimal price;
        private decimal extprice;
        private decimal cost;
        private decimal margin;
        private decimal tax;
        private decimal shippingcost;
        private long quantity;
        private bool hasshipped;
        private DateTime? orderdate;
        private DateTime? shipdate;

        /// <summary>
        /// Blank row: text fields are empty, numbers zero, dates null; customer, vendor and
        /// shipping-address fields stay null.
        /// </summary>
        public cReportElement()
        {
            sku = "";
            description = "";
            description2 = "";
            websku = "";
            webname = "";
            webid = "";
            ordernumber = "";
            category = "";
            department = "";
            size = "";
            attribute = "";
            username = "";
            price = 0m;
            extprice = 0m;
            cost = 0m;
            margin = 0m;
            quantity = 0;
            hasshipped = false;
            orderdate = null;
            shipdate = null;
        }

        /// <summary>
        /// Row for one order line; header-level data such as customer id, dates, shipping status
        /// and address comes from the detail's WebOrderHeader.
        /// </summary>
        public cReportElement(WebOrderDetail pDetail)
        {
            WebOrderHeader pHeader = pDetail.WebOrderHeader;

            sku = pDetail.ItemSku;
            description = pDetail.ItemDescription;
            description2 = pDetail.ItemDescription2;
            websku = pDetail.ProductSku;
            webname = pDetail.Description;
            webid = pDetail.ProductId;
            ordernumber = pDetail.WebOrderNumber;
            category = pDetail.ItemCategory;
            department = pDetail.ItemDepartment;
            size = pDetail.ItemSize;
            attribute = pDetail.ItemAttribute;
            username = pDetail.EmployeeUsername;
            customerid = pHeader.WebCustomerId;
            customername = pDetail.CustomerName;
            customeridname = pDetail.CustomerIdName;
            customeremail = pDetail.CustomerEmail;
            CustomerPhone = pHeader.CustomerPhone;
            price = pDetail.Price ?? 0m;
            extprice = pDetail.ExtPrice ?? 0m;

            // the line's share of the order tax follows its share of the subtotal
            tax = 0m;
            try
            {
                // Example: a line with extprice 25 on an order with subtotal 100 and tax 8 gets
                // share 0.25 and tax 2; a null or zero subtotal throws DivideByZeroException,
                // which is caught, leaving tax at 0.
                decimal share = extprice / (pHeader.SubTotal ?? 0m);
                tax = (pHeader.Tax ?? 0m) * share;
            }
            catch { }

            // Line rows carry no shipping cost; shipping appears only on header rows.
            shippingcost = 0m;
            // Cost and vendor fields are read from the linked Inventory only when the line has an
            // item number; otherwise cost is 0 and vendor fields stay null.
            cost = pDetail.ItemNum.HasValue ? cConvert.ToDecimal(pDetail.Inventory.Cost) : 0m;
            quantity = cConvert.ToInt64(pDetail.Quantity);
            hasshipped = cConvert.ToBool(pHeader.IsShipped);
            orderdate = pHeader.OrderDate;
            shipdate = pHeader.ShippedOn;
            if (pDetail.ItemNum.HasValue)
            {
                vendorcode = pDetail.Inventory.VendorCode;
                vendorname = pDetail.Inventory.VendorName;
            }
            ShippedVia = pHeader.ShippedVia;
            StoreAssigned = pHeader.StoreAssigned;
            ShippingAddress1 = pHeader.CustomerAddress1;
            ShippingAddress2 = pHeader.CustomerAddress2;
            ShippingCity = pHeader.CustomerCity;
            ShippingState = pHeader.CustomerState;
            ShippingZip = pHeader.CustomerZip;
            ShippingCountry = pHeader.CustomerCountry;
        }

        /// <summary>
        /// Row for a whole order: it carries the full order tax and shipping cost, while product,
        /// price, cost and quantity fields are blank or zero.
        /// </summary>
        public cReportElement(WebOrderHeader pHeader)
        {
            sku = "";
            description = "";
            description2 = "";
            websku = "";
            webname = "";
            webid = "";
            ordernumber = pHeader.OrderNumber;
            category = "";
            department = "";
            size = "";
            attribute = "";
            username = "";
            customerid = pHeader.WebCustomerId;
            customername = pHeader.CustomerName;
            // Built here from header fields, but the CustomerIDName getter recomputes it from
            // customerid and customername, so this stored value is never returned.
            customeridname = pHeader.WebCustomerId + " " + pHeader.CustomerName;
            customeremail = pHeader.CustomerEmail;
            CustomerPhone = pHeader.CustomerPhone;
            price = 0m;
            extprice = 0m;
            cost = 0m;
            margin = 0m;
            tax = pHeader.Tax ?? 0m;
            shippingcost = pHeader.ShippingCost ?? 0m;
            quantity = 0;
            hasshipped = cConvert.ToBool(pHeader.IsShipped);
            orderdate = pHeader.OrderDate;
            shipdate = pHeader.ShippedOn;
            ShippedVia = pHeader.ShippedVia;
            StoreAssigned = pHeader.StoreAssigned;
            ShippingAddress1 = pHeader.CustomerAddress1;
            ShippingAddress2 = pHeader.CustomerAddress2;
            ShippingCity = pHeader.CustomerCity;
            ShippingState = pHeader.CustomerState;
            ShippingZip = pHeader.CustomerZip;
            ShippingCountry = pHeader.CustomerCountry;
        }

        public string Sku { get { return sku; } set { sku = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Description2 { get { return description2; } set { description2 = value; } }
        public string WebSku { get { return websku; } set { websku = value; } }
        public string WebName { get { return webname; } set { webname = value; } }
        public string WebID { get { return webid; } set { webid = value; } }
        public string OrderNumber { get { return ordernumber; } set { ordernumber = value; } }
        public string Category { get { return category; } set { category = value; } }
        public string Department { get { return department; } set { department = value; } }
        public string Size { get { return size; } set { size = value; } }
        public string Attribute { get { return attribute; } set { attribute = value; } }
        public string Username { get { return username; } set { username = value; } }
        public string CustomerID { get { return customerid; } set { customerid = value; } }
        public string CustomerName { get { return customername; } set { customername = value; } }

        /// <summary>
        /// Joins id and name with a space; a null part contributes nothing, so the space remains.
        /// </summary>
        public string CustomerIDName
        {
            get
            {
                string result = "";
                try
                {
                    result = customerid + " " + customername;
                }
                catch { }
                return result;
            }
        }

        public string CustomerEmail { get { return customeremail; } set { customeremail = value; } }
        public string VendorName { get { return vendorname; } set { vendorname = value; } }
        /// <summary>
        /// decimal.Round defaults to banker's rounding, so 2.345 reads as 2.34 and 2.355 reads as
        /// 2.36.
        /// </summary>
        public decimal Price { get { return decimal.Round(price, 2); } set { price = value; } }
        public decimal ExtPrice { get { return decimal.Round(extprice, 2); } set { extprice = value; } }
        /// <summary>
        /// Unlike the other money getters, Cost is returned unrounded.
        /// </summary>
        public decimal Cost { get { return cost; } set { cost = value; } }

        /// <summary>
        /// Unit cost is rounded before multiplying; for cost 2.346 and quantity 3 this gives 2.35 *
        /// 3 = 7.05.
        /// </summary>
        public decimal ExtCost
        {
            get { return decimal.Round(cost, 2) * quantity; }
        }

        /// <summary>
        /// Uses the unrounded extended price minus the rounded extended cost; for example, extprice
        /// 10 with ExtCost 7.05 gives 2.95.
        /// </summary>
        public decimal Margin
        {
            get
            {
                decimal result = 0m;
                try
                {
                    result = extprice - ExtCost;
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Margin as a fraction of extended cost rather than of price; for example, 2.95 / 7.05 is
        /// about 0.418, and zero ExtCost throws DivideByZeroException, which is caught, so the
        /// result is 0.
        /// </summary>
        public decimal MarginPerc
        {
            get
            {
                decimal result = 0m;
                try
                {
                    result = Margin / ExtCost;
                }
                catch { }
                return result;
            }
        }

        public decimal Tax { get { return decimal.Round(tax, 2); } set { tax = value; } }
        public decimal ShippingCost { get { return decimal.Round(shippingcost, 2); } set { shippingcost = value; } }
        public long Quantity { get { return quantity; } set { quantity = value; } }
        public DateTime? OrderDate { get { return orderdate; } set { orderdate = value; } }
        public DateTime? ShipDate { get { return shipdate; } set { shipdate = value; } }

        /// <summary>
        /// A null date makes .Value throw InvalidOperationException, which is caught, returning "";
        /// the same applies to the other year, month and weekday getters.
        /// </summary>
        public string OrderYear
        {
            get
            {
                string result = "";
                try
                {
                    result = orderdate.Value.Year.ToString();
                }
                catch { }
                return result;
            }
        }

        public string ShipYear
        {
            get
            {
                string result = "";
                try
                {
                    result = shipdate.Value.Year.ToString();
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// The invariant culture makes the full month name English regardless of machine locale,
        /// for example "March".
        /// </summary>
        public string OrderMonth
        {
            get
            {
                string result = "";
                try
                {
                    result = orderdate.Value.ToString("MMMM", CultureInfo.InvariantCulture);
                }
                catch { }
                return result;
            }
        }

        public string ShipMonth
        {
            get
            {
                string result = "";
                try
                {
                    result = shipdate.Value.ToString("MMMM", CultureInfo.InvariantCulture);
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Returns the DayOfWeek enum name, such as "Monday".
        /// </summary>
        public string OrderDayOfWeek
        {
            get
            {
                string result = "";
                try
                {
                    result = orderdate.Value.DayOfWeek.ToString();
                }
                catch { }
                return result;
            }
        }

        public string ShipDayOfWeek
        {
            get
            {
                string result = "";
                try
                {
                    result = shipdate.Value.DayOfWeek.ToString();
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// For an order at 09:00 shipped at 15:30 the next day this gives 30.5; it is 0 if either
        /// date is missing.
        /// </summary>
        public double HoursTillShipDecimal
        {
            get
            {
                double result = 0d;
                try
                {
                    result = shipdate.Value.Subtract(orderdate.Value).TotalHours;
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Same span converted to int through cConvert.ToInt and widened to long; 0 if either date
        /// is missing.
        /// </summary>
        public long HoursTillShip
        {
            get
            {
                int result = 0;
                try
                {
                    result = cConvert.ToInt(shipdate.Value.Subtract(orderdate.Value).TotalHours);
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Derived from the header's IsShipped flag as converted by cConvert.ToBool in the
        /// constructors.
        /// </summary>
        public string ShipStatus
        {
            get { return hasshipped ? "Shipped" : "Not Shipped"; }
        }

        /// <summary>
        /// These auto-properties are filled from the order header by both non-default constructors
        /// and stay null in a blank row.
        /// </summary>
        public string CustomerPhone { get; set; }
        public string ShippedVia { get; set; }
        public string StoreAssigned { get; set; }
        public string ShippingAddress1 { get; set; }
        public string ShippingAddress2 { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZip { get; set; }
        public string ShippingCountry { get; set; }
    }
}
