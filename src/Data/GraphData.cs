/*
 * One chart point for the graph: a date and an amount.
 */
using System;

namespace DT_Virtual_Accounts.Data
{
    public class GraphData
    {
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
    }
}
