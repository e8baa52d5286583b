/*
 * Plain data record for a scheduled transaction; Frequency is a free string, and Payment and
 * Deposit are separate amounts.
 */
using System;

namespace DT_Virtual_Accounts.Data
{
    public class ScheduledTransaction
    {
        public int Id;
        public string Name;
        public DateTime StartDateTime;
        public string Frequency;
        public decimal Payment;
        public decimal Deposit;
        public string Num;
        public int AccountId;
        public string Memo;
    }
}
