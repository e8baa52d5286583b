/*
 * Plain data record for a category, with public fields only.
 */
namespace DT_Virtual_Accounts.Data
{
    public class Category
    {
        public int Id;
        public string Name;
        public bool IsBaseCategory;
        public int BaseCategoryId;
    }
}
