/*
 * Prints a receipt: the caller fills the public title list and name/value collection, then calls
 * PrintTicket, which prints on the default printer. The page handler draws each title centered in
 * bold, then one "name：value" line per content key, moving a running y offset down the page. Print
 * errors are written to the exception log instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;

namespace ElsaFen.Common.Utility
{
    /// <summary>
    /// 小票打印：标题行居中，内容按“名称：值”逐行打印到默认打印机
    /// </summary>
    public class TicketPrinter
    {
        public List<string> DrTitle = new List<string>();
        public NameValueCollection DrContent = new NameValueCollection();

        public void PrintTicket()
        {
            try
            {
                using (PrintDocument document = new PrintDocument())
                {
                    document.PrintPage += document_PrintPage;
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
        }

        void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font titleFont = new Font("SimSun", 12, FontStyle.Bold))
            using (Font font = new Font("SimSun", 9))
            {
                // Drawing starts at the top margin. Each title adds 1.5 title-font heights and
                // each content line adds 1.2 body-font heights, so two titles and three lines use
                // 3 title heights plus 3.6 body heights.
                float y = e.MarginBounds.Top;
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                foreach (string title in DrTitle)
                {
                    e.Graphics.DrawString(title, titleFont, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, titleFont.Height), center);
                    y += titleFont.Height * 1.5f;
                }
                // Indexing by position keeps insertion order. A key added several times appears on
                // a single line, because the indexer returns all of its values joined by commas.
                for (int i = 0; i < DrContent.Count; i++)
                {
                    e.Graphics.DrawString(DrContent.GetKey(i) + "：" + DrContent[i], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.Height * 1.2f;
                }
            }
        }
    }
}
