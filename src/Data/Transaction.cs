/*
 * Plain data record for one transaction; ReportGraphForm takes Deposit minus Payment as its net
 * amount and groups records by Date.
 */
using System;

namespace DT_Virtual_Accounts.Data
{
    public class Transaction
    {
        public int Id;
        public string Name;
        public decimal Payment;
        public decimal Deposit;
        public int AccountId;
        public int CategoryId;
        public DateTime Date;
        public string Memo;
        public string Num;
        public int TransferAccountId;
        public bool IsTransfer;
        public bool Clear;
    }
}
