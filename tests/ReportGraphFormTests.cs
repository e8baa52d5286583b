/*
 * Tests ReportGraphForm by calling Init and then reading its private groupedData list by
 * reflection. Other tests check that a red line appears on screen after painting, that the entry
 * point runs with no arguments, and how hex colors are parsed.
 */
using DT_Virtual_Accounts.Data;
using DT_Virtual_Accounts.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DT_Virtual_Accounts.Tests
{
    public class ReportGraphFormTests
    {
        static List<GraphData> Points(List<Transaction> transactions, string groupBy, int flip = 1)
        {
            using (ReportGraphForm form = new ReportGraphForm())
            {
                form.Init(transactions, groupBy, flip);
                // This reflection lookup depends on the private field name, so renaming
                // groupedData makes GetField return null and every grouping test fail.
                FieldInfo field = typeof(ReportGraphForm).GetField("groupedData", BindingFlags.NonPublic | BindingFlags.Instance);
                return (List<GraphData>)field.GetValue(form);
            }
        }

        static Transaction T(int year, int month, int day, decimal payment, decimal deposit)
        {
            return new Transaction { Date = new DateTime(year, month, day), Payment = payment, Deposit = deposit };
        }

        [Theory]
        [InlineData(1)]
        [InlineData(-1)]
        public void Init_GroupsByMonthInDateOrder(int flip)
        {
            List<Transaction> transactions = new List<Transaction>
            {
                T(2026, 3, 20, 40, 0),
                T(2025, 3, 1, 0, 10),
                T(2026, 1, 5, 0, 100),
                T(2026, 3, 2, 0, 500),
            };

            List<GraphData> points = Points(transactions, "month", flip);

            // The points come out sorted by date even though the input is unsorted. Each date is
            // set to the first of its month, and March 2025 and March 2026 stay separate.
            Assert.Equal(new[] { new DateTime(2025, 3, 1), new DateTime(2026, 1, 1), new DateTime(2026, 3, 1) }, points.Select(p => p.Date));
            // Each amount is deposit minus payment, times flip. For March 2026 that is 500 − 40 =
            // 460, which gives 460 or −460.
            Assert.Equal(new[] { 10m * flip, 100m * flip, 460m * flip }, points.Select(p => p.Amount));
        }

        [Fact]
        public void Init_WithNoTransactionsOrUnknownGrouping_DrawsNothing()
        {
            Assert.Empty(Points(new List<Transaction>(), "month"));
            // Any grouping other than "month", such as "year" here, produces no points.
            Assert.Empty(Points(new List<Transaction> { T(2026, 1, 5, 0, 100) }, "year"));
        }

        [Fact]
        public void Init_BeforeShow_DrawsLineWhenPainted()
        {
            using (ReportGraphForm form = new ReportGraphForm())
            {
                form.Init(new List<Transaction> { T(2026, 1, 5, 0, 100), T(2026, 2, 5, 0, 300) }, "month");
                form.Show();
                Bitmap screen = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
                bool red = false;
                // This loop polls up to 50 times, about one second in total. It pumps messages so
                // the form can paint, then captures the client area from the screen.
                for (int i = 0; i < 50 && !red; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                    using (Graphics g = Graphics.FromImage(screen))
                        g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                    // Scanning every second column halves the work and still finds a line wider
                    // than one pixel, but the color must match red exactly in ARGB.
                    for (int x = 0; x < screen.Width && !red; x += 2)
                        for (int y = 0; y < screen.Height && !red; y++)
                            red = screen.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                }
                Assert.True(red);
            }
        }

        [Fact]
        public void Main_WithoutArguments_OpensEmptyWindow()
        {
            // This closes the first open form once the message loop goes idle, which lets
            // Application.Run inside Main return.
            EventHandler close = (s, e) => Application.OpenForms[0].Close();
            Application.Idle += close;
            try
            {
                typeof(ReportGraphForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Removing the handler stops it from closing forms in later tests.
                Application.Idle -= close;
            }
        }

        [Fact]
        public void ConvertHexToColor_ReadsHexOrGivesTransparent()
        {
            Assert.Equal(Color.Red.ToArgb(), ReportGraphForm.ConvertHexToColor("ff0000").ToArgb());
            // The test compares Color values directly rather than ARGB, so the result must equal
            // the named Transparent color.
            Assert.Equal(Color.Transparent, ReportGraphForm.ConvertHexToColor(""));
        }
    }
}
