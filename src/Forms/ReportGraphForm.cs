/*
 * Draws a red line chart of net transaction amounts per month. Init sorts the transactions by
 * date, sums Deposit minus Payment for each month into groupedData, and then draws. Resize and
 * Paint handlers, attached on Load, redraw from that same field. Each total is scaled between the
 * smallest and largest totals, and the points are spaced at equal horizontal steps.
 */
using DT_Virtual_Accounts.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DT_Virtual_Accounts.Forms
{
    public partial class ReportGraphForm : Form
    {
        List<GraphData> groupedData = new List<GraphData>();

        public ReportGraphForm()
        {
            InitializeComponent();
        }

        private void ReportGraphForm_Load(object sender, EventArgs e)
        {
            this.Resize += new EventHandler(OnDraw);
            this.Paint += new PaintEventHandler(OnDraw);
        }

        /// <summary>
        /// Any groupBy other than "month" leaves groupedData empty, so nothing is drawn; an empty
        /// list returns early and keeps the previous data.
        /// </summary>
        public void Init(List<Transaction> transactions, string groupBy, int flipCreditDebit = 1)
        {
            if (transactions.Count == 0)
                return;
            // Sorting is required here: a group ends whenever the month changes, so unsorted input
            // would split one month into several points.
            transactions = transactions.OrderBy(r => r.Date).ToList();

            groupedData = new List<GraphData>();
            if(groupBy == "month")
            {
                DateTime lastMonth = DateTime.Parse("01-01-1900");
                GraphData d = null;
                foreach(Transaction t in transactions)
                {
                    DateTime month = DateTime.Parse(t.Date.ToString("MM-yyyy"));
                    if(month.ToString("MM-yyyy") != lastMonth.ToString("MM-yyyy"))
                    {
                        // A group is stored only when the next month starts; the last group is
                        // added after the loop.
                        if(d != null)
                            groupedData.Add(d);
                        lastMonth = month;
                        d = new GraphData();
                        d.Date = month;
                        // A 100 deposit and a 30 payment give 70, or -70 when flipCreditDebit is
                        // -1.
                        d.Amount = flipCreditDebit* (t.Deposit - t.Payment);
                    }
                    else
                        d.Amount += flipCreditDebit * (t.Deposit - t.Payment);
                }
                if (d != null)
                    groupedData.Add(d);
            }
            DoDraw();

        }

        /// <summary>
        /// A single group draws no line, since segments start from the second point.
        /// </summary>
        private void DoDraw()
        {
            if (groupedData.Count == 0)
                return;
            Graphics g = this.CreateGraphics();
            g.Clear(Color.White);

            //draw
            int verticalMargin = 20;
            int horizontalMargin = 50;
            int bottomMargin = 50;

            decimal horizontalStartPoint = horizontalMargin + verticalMargin;
            // The minimum total sits on baseLine and the maximum sits totalHeight above it, which
            // is 20 px below the top edge.
            int baseLine = ClientRectangle.Height- verticalMargin - bottomMargin;
            int totalHeight = ClientRectangle.Height- bottomMargin - verticalMargin - verticalMargin;
            int totalWidth = ClientRectangle.Width - horizontalMargin - verticalMargin - verticalMargin;

            decimal min = groupedData.Min(r=>r.Amount);
            decimal max = groupedData.Max(r => r.Amount);

            int dataCount = groupedData.Count;
            // This is integer division: a width of 700 over 3 months gives steps of 233 px.
            decimal groupWidth = totalWidth / dataCount;

            Pen linePen = new Pen(ConvertHexToColor("ff0000"), 2);
            Point lastPoint = AmountToPoint(groupedData[0].Amount, min, max, totalHeight, horizontalStartPoint, baseLine);


            for (int i = 1; i < groupedData.Count; i++)
            {
                horizontalStartPoint += groupWidth;
                Point newPoint = AmountToPoint(groupedData[i].Amount, min, max, totalHeight, horizontalStartPoint, baseLine);
                g.DrawLine(linePen, lastPoint, newPoint);
                 lastPoint = newPoint;
            }
            linePen.Dispose();
            g.Dispose();

        }

        Point AmountToPoint(decimal amount, decimal min, decimal max, int totalHeight, decimal xn, int yBase)
        {
            // Scaling is linear: min 0, max 200 and amount 50 give 0.25 of the height above the
            // baseline, and equal totals all sit on the baseline.
            decimal pointPercentage = max == min ? 0 : (amount - min) / (max - min);
            return new Point((int)xn, yBase - (int)(pointPercentage * totalHeight));
        }

        /// <summary>
        /// Null or empty input gives Transparent; otherwise the bare hex string gets a # prefix for
        /// FromHtml.
        /// </summary>
        public static Color ConvertHexToColor(string hexValue)
        {
            if (string.IsNullOrEmpty(hexValue))
            {
                return Color.Transparent;
            }

            return System.Drawing.ColorTranslator.FromHtml("#" + hexValue);
        }
        private void OnDraw(Object sender, EventArgs args)
        {
            DoDraw();
        }
    }
}
