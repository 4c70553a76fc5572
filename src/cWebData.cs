using System;

namespace WebOrderModule {
    /// <summary>
    /// A web customer, taken from the customer fields of one of its orders.
    /// </summary>
    [Serializable]
    public class cWebCustomer {
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public cWebCustomer() { }
        public cWebCustomer(Model.WebOrderHeader pHeader) {
            CustomerID = pHeader.WebCustomerId;
            CustomerName = pHeader.CustomerName;
            CustomerEmail = pHeader.CustomerEmail;
        }
    }

    /// <summary>
    /// A default web price level (CustomSettings.WebPriceLevels): the level name and its price level.
    /// </summary>
    [Serializable]
    public class cWebPriceLevel {
        public string Name { get; set; }
        public int PriceLevel { get; set; }
        public cWebPriceLevel() { }
    }

    /// <summary>
    /// One row of the transfer grid: a needed item and how much the chosen source store can send.
    /// </summary>
    public class cWebTransfer {
        /// <summary>Index into the needed-item list.</summary>
        public int sPosition { get; set; }
        /// <summary>Index into the source store's quantities, -1 when the store does not stock the item.</summary>
        public int invPosition { get; set; }
        public long ItemNum { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string Department { get; set; }
        /// <summary>Quantity still needed.</summary>
        public long Quantity { get; set; }
        /// <summary>On hand at the source store.</summary>
        public long QtyTemp { get; set; }
        /// <summary>Quantity to transfer from the source store.</summary>
        public long QtyTrans { get; set; }
    }

    /// <summary>
    /// One item of the orders being assigned, with the quantity all of them need.
    /// </summary>
    public class cLineItem {
        public long? ItemNum { get; set; }
        public string ItemName { get; set; }
        public long Qty { get; set; }
    }

    /// <summary>
    /// A changed column of an entity and its value before the change.
    /// </summary>
    public class cEntityChange {
        public string ColumnName { get; set; }
        public object OldValue { get; set; }
        public cEntityChange(string pColumnName, object pOldValue) {
            ColumnName = pColumnName;
            OldValue = pOldValue;
        }
    }

    public class cBusinfoHash {
    }

    public class cCompareBusinfo {
    }

    /// <summary>
    /// The user's choice for items short in stock.
    /// </summary>
    public enum cWebFillResult {
        Cancel,
        Purchase,
        Transfer
    }

    /// <summary>
    /// How many of the new web items were matched to inventory.
    /// </summary>
    public enum eMatchWebItems {
        NoneMatch,
        SomeMatch,
        AllMatch
    }

    public static class cConcurrency {
        /// <summary>Save attempts for the last save before the program closes.</summary>
        public const int Last = 1;
    }
}
