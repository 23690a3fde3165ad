/*
 * Prints a single-page fee receipt from a dictionary of text fields. A caller fills DrContent,
 * through the constructor or the property, and then calls PrintTicket. PrintTicket builds a fresh
 * PrintDocument, hooks pd_PrintPage and runs Print on a background thread, so the caller returns
 * before printing ends. pd_PrintPage centres a title, writes a print-time line and draws a
 * two-column grid of nine label and value rows, with labels taken from LangeHelper.GetText.
 * Exceptions at each stage are swallowed, so a failure yields no page or a partial one and reports
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;

namespace CyriNex
{
    public class TicketPrinterOperation
    {
        PrintDocument pd1;
        Font printFont;

        List<string> drTitle = new List<string>();
        /// <summary>
        /// pd_PrintPage reads eleven keys from this dictionary; a missing key throws
        /// KeyNotFoundException there, which is swallowed, so drawing stops at that row.
        /// </summary>
        Dictionary<string, string> drContent = new Dictionary<string, string>();

        public TicketPrinterOperation(List<string> title, Dictionary<string, string> content)
        {
            drTitle = title;
            drContent = content;
        }

        public TicketPrinterOperation()
        {
        }


        public List<string> DrTitle
        {
            get { return drTitle; }
            set { drTitle = value; }
        }

        public Dictionary<string, string> DrContent
        {
            get { return drContent; }
            set { drContent = value; }
        }

        public void PrintTicket()
        {

            try
            {

                pd1 = new PrintDocument();
                // Print raises PrintPage once per page; the handler never sets HasMorePages, so
                // one page is printed, on the default printer unless PrinterSettings are changed.
                pd1.PrintPage += new PrintPageEventHandler(pd_PrintPage);

                Thread th = new Thread(printTicket);
                // A background thread does not keep the process alive, so a print still running
                // when the application exits is cut off.
                th.IsBackground = true;
                th.Start();

            }
            catch (System.Exception)
            {

   
            }           
           
        }
        private void printTicket()
        {
            try
            {
                pd1.Print();
            }
            catch (System.Exception)
            {

   
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {


                // Used below as the running y coordinate, in the printer Graphics' default Display
                // unit of hundredths of an inch.
                float linesPerPage = 0f;

                float leftMargin = 1f, topMargin = 1f;

                float yPos = 5;

                int count = 60;
             
                float fontSize = (float)9;
                float fontSize2 = (float)6;
                float fontSize3 = (float)8;
            
           

                int topMarginEx = 20;

                Pen aPen = new Pen(Color.FromArgb(255, Color.Black), 1);

                Font printFont = new Font("Arial", (float)fontSize, FontStyle.Bold);
                Font printFont2 = new Font("Arial", (float)fontSize2, FontStyle.Regular);
                Font printFont3 = new Font("Arial", (float)fontSize3, FontStyle.Regular);

                string Print = "";

                Print = drContent["收费票据"];
                // count is a nominal line width in bytes, and PadLeft takes a total width rather
                // than a pad count. A 4-character title with a byte count of 8 gives (60 - 8) / 2
                // = 26, so it gets 22 leading spaces. A byte count of 62 or more makes the width
                // negative; PadLeft then throws and nothing is drawn.
                Print = Print.PadLeft((count - Encoding.Default.GetByteCount(Print)) / 2, ' ');
                ev.Graphics.DrawString(Print, printFont, Brushes.Black, leftMargin, linesPerPage, new StringFormat());

                // Advances 1 + 9 + 5 = 15 after the title and 1 + 6 + 5 = 12 after the print time,
                // so the grid starts at y = 27.
                linesPerPage += topMargin + fontSize + yPos;

                Print = drContent["打印时间"];
                ev.Graphics.DrawString(Print, printFont2, Brushes.Black, leftMargin, linesPerPage, new StringFormat());
                linesPerPage += topMargin + fontSize2 + yPos;

                // Three vertical rules at x = 0, 60 and 200, each 9 * 20 = 180 high, split the
                // grid into a 60-wide label column and a 140-wide value column.
                ev.Graphics.DrawLine(aPen, new Point(0, Convert.ToInt32(linesPerPage)), new Point(0, Convert.ToInt32(linesPerPage + 9 * topMarginEx)));
                ev.Graphics.DrawLine(aPen, new Point(60, Convert.ToInt32(linesPerPage)), new Point(60, Convert.ToInt32(linesPerPage + 9 * topMarginEx)));
                ev.Graphics.DrawLine(aPen, new Point(200, Convert.ToInt32(linesPerPage)), new Point(200, Convert.ToInt32(linesPerPage + 9 * topMarginEx)));

                // i runs from 0 to 9 inclusive, drawing ten horizontal rules that bound nine
                // 20-high rows, one for each label and value pair below.
                for (int i = 0; i <= 9; i++)
                {
                    ev.Graphics.DrawLine(aPen, new Point(0, Convert.ToInt32(linesPerPage) + i * topMarginEx), new Point(200, Convert.ToInt32(linesPerPage) + i * topMarginEx));
                }


                // Text sits 3 below the row's top rule; each value starts at x = 60 with a leading
                // space to clear the vertical rule.
                ev.Graphics.DrawString(LangeHelper.GetText("PrinterWatchhouse"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["岗亭名称"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                // Each pair advances the cursor by one row height, so the next pair lands in the
                // next cell.
                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterCarNumber"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["车牌号码"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterInTime"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                    ev.Graphics.DrawString(" " + drContent["入场时间"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterOutTime"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["出场时间"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterStopTime"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["停留时间"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterManager"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["操作员"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterOrderMoney"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["应收金额"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterAbatementMoney"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["优惠金额"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;

                ev.Graphics.DrawString(LangeHelper.GetText("PrinterChargeMoney"), printFont3, Brushes.DimGray, 0, linesPerPage + 3);
                ev.Graphics.DrawString(" " + drContent["实收金额"], printFont3, Brushes.DimGray, 60, linesPerPage + 3);

                linesPerPage += topMarginEx;


            }
            catch (System.Exception )
            {

  
            }
        }

    }
}
