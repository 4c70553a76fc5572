/*
 * Holds one needed item as a plain data record: three optional ids, a quantity and a vendor code.
 * Each field is read and written through its property with no checks.
 */
using System;
namespace WebOrderModule
{
    public class cNeededItem
    {
        /// <summary>
        /// A null id means it was never set, and reading Value on a null id throws, so callers
        /// check HasValue first.
        /// </summary>
        private Nullable<Int64> itemnum = null;
        private Nullable<Int64> invgroupid = null;
        private Nullable<Int64> invqtyid = null;
        private Int64 quantity = 0;

        private String vendorcode = null;

        public cNeededItem()
        { }

        public Nullable<Int64> ItemNum
        {
            get { return itemnum; }
            set { itemnum = value; }
        }

        public Nullable<Int64> InvGroupId
        { 
            get { return invgroupid; }
            set { invgroupid = value; }
        }

        public Nullable<Int64> InvQtyId
        {
            get { return invqtyid; }
            set { invqtyid = value; }
        }

        public Int64 Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public String VendorCode
        {
            get { return vendorcode; }
            set { vendorcode = value; }
        }
    }
}
