/*
 * Plain data record for one account, with public fields and Active defaulting to true.
 */
namespace DT_Virtual_Accounts.Data
{
    public class Account
    {
        public int Id;
        public string Name;
        public bool IsVirtualAcount;
        public int VirtualAccountId;
        public decimal Value;
        public bool Active = true;
        public int DisplayOrder;
    }
}
