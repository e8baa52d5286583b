/*
 * Reads an AllData object from the XML file named by the first argument, or uses an empty one when
 * there are no arguments, then shows a ReportGraphForm that groups its transactions by month and
 * runs the message loop until the form closes.
 */
using DT_Virtual_Accounts.Data;
using DT_Virtual_Accounts.Forms;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DT_Virtual_Accounts
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            AllData data = new AllData();
            if (args.Length > 0)
                using (StreamReader reader = new StreamReader(args[0]))
                {
                    data = (AllData)new XmlSerializer(typeof(AllData)).Deserialize(reader);
                }
            // The optional second argument becomes the flip value, and it defaults to 1; int.Parse
            // throws if that argument is not a whole number.
            int flip = args.Length > 1 ? int.Parse(args[1]) : 1;

            ReportGraphForm form = new ReportGraphForm();
            form.Init(data.Transactions, "month", flip);
            Application.Run(form);
        }
    }
}
