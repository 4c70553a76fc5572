// Hand-written part of Inventory: selection flag, working quantity (not columns) and the names of its category, department and vendor.
namespace Model
{
    public partial class Inventory
    {
        public bool isSelected { get; set; }
        public decimal? TempQty { get; set; }
        public string CategoryName => Categories.Description;
        public string DepartmentName => Departments.Description;
        public string VendorName => Vendor.Name;
    }
}
