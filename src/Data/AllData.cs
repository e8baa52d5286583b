/*
 * Groups the four record lists into one container; each list starts empty, so a new instance never
 * holds null lists.
 */
using System.Collections.Generic;

namespace DT_Virtual_Accounts.Data
{
    public class AllData
    {
        public List<Account> Accounts = new List<Account>();
        public List<Category> Categories = new List<Category>();
        public List<Transaction> Transactions = new List<Transaction>();
        public List<ScheduledTransaction> ScheduledTransactions = new List<ScheduledTransaction>();
    }
}
