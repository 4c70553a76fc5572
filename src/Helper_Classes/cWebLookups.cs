/*
 * Turns single entries from WSI look-up replies into flat, text-only records. Each class has one
 * constructor that copies an ID, a GUID and a Name out of a typed reply item, and a parameterless
 * one that leaves every property null. Numeric IDs pass through cConvert.ToString, while GUIDs and
 * names are copied unchanged.
 */
using System;

namespace WebOrderModule.Helper_Classes {
    // Look-up entries read from the web store's WSI replies. CustomSettings keeps lists of them
    // (binary), so each is [Serializable] with a parameterless constructor.

    [Serializable]
    public class cWebManufacturer {
        public string Id { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public cWebManufacturer() { }
        /// <summary>
        /// Reads pItem without a null check, so a null item throws NullReferenceException. The
        /// other constructors below behave the same way.
        /// </summary>
        public cWebManufacturer(AspDotNetStorefrontImportResultGetManufacturer pItem) {
            Id = cConvert.ToString(pItem.ManufacturerID);
            GUID = pItem.ManufacturerGUID;
            Name = pItem.Name;
        }
    }

    [Serializable]
    public class cWebCategory {
        public string Id { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public cWebCategory() { }
        public cWebCategory(AspDotNetStorefrontImportResultGetCategory pItem) {
            Id = cConvert.ToString(pItem.CategoryID);
            GUID = pItem.CategoryGUID;
            Name = pItem.Name;
        }
    }

    [Serializable]
    public class cWebSection {
        public string Id { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public string ParentSectionID { get; set; }
        public cWebSection() { }
        /// <summary>
        /// ParentSectionID is converted the same way as Id. That keeps a child's ParentSectionID in
        /// the same string form as its parent's Id, so the two can be matched directly.
        /// </summary>
        public cWebSection(AspDotNetStorefrontImportResultGetSection pItem) {
            Id = cConvert.ToString(pItem.SectionID);
            GUID = pItem.SectionGUID;
            Name = pItem.Name;
            ParentSectionID = cConvert.ToString(pItem.ParentSectionID);
        }
    }

    [Serializable]
    public class cWebShippingMethod {
        public string Id { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }
        public cWebShippingMethod() { }
        public cWebShippingMethod(AspDotNetStorefrontImportResultGetShippingMethod pItem) {
            Id = cConvert.ToString(pItem.ShippingMethodID);
            GUID = pItem.ShippingMethodGUID;
            Name = pItem.Name;
        }
    }

    [Serializable]
    public class cWebCustomerLevel {
        public string CustomerLevelID { get; set; }
        public string CustomerLevelGUID { get; set; }
        public string Name { get; set; }
        public cWebCustomerLevel() { }
        /// <summary>
        /// Unlike the other records, the ID is assigned without cConvert, so the reply item's
        /// CustomerLevelID must already be assignable to string. The properties here also carry the
        /// CustomerLevel prefix instead of plain Id and GUID.
        /// </summary>
        public cWebCustomerLevel(AspDotNetStorefrontImportResultGetCustomerLevel pItem) {
            CustomerLevelID = pItem.CustomerLevelID;
            CustomerLevelGUID = pItem.CustomerLevelGUID;
            Name = pItem.Name;
        }
    }
}
