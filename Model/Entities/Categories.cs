// Hand-written part of Categories: the department's name for lookups.
namespace Model
{
    public partial class Categories
    {
        public string DepartmentName => Departments.Description;
    }
}
