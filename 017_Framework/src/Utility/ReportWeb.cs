/*
 * Generates an SQL Server Reporting Services 2005 report definition (RDL XML) for a single table
 * report and returns the path of the written file. The inputs are a column description table and a
 * SQL query. ToReport copies the ReportOption values into fields, runs the Fields and ShowLines
 * setters, and picks a page mode and table offset from the summed column widths. It then writes
 * the file in a fixed order: writeHeader, writeRptTitle, writeRptDetails (which calls
 * writeRptGroup partway through) and writeRptDataSource. Each writer rebuilds the shared string s
 * and appends its UTF-8 bytes to the stream, leaving elements open for the next writer to fill and
 * close, so the XML is only well formed when that order is kept.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using Framework.ModelBase;

namespace Framework.Utility
{
    /// <summary>
    /// An instance can be reused: each ToReport call reassigns the options, rebuilds the column
    /// table and group state, recomputes page mode and offset, and opens a new stream.
    /// </summary>
    public class ReportWeb
    {
        /// <summary>
        /// Title is both the report caption and the output file name (Title + ".xml"). ToReport
        /// replaces Company, Title and SQL. CompanyPrefix and PrintPrefix keep these values and are
        /// placed in front of the company name and the print timestamp.
        /// </summary>
        string Company = "ElsaFen", Title = "NO Name Report", CompanyPrefix = "", PrintPrefix = "打印时间：", SQL = "";
        /// <summary>
        /// ToReport overwrites HideDetails, HasSum and HasLevel from ReportOption. HasRUL is not
        /// assigned there, so it keeps this value and decides whether group Label and Parent
        /// elements are written.
        /// </summary>
        bool HideDetails = true, HasSum = true, HasRUL = true, HasLevel = true;
        /// <summary>
        /// Kept as a field so a later ToReport call on the same instance can dispose the stream
        /// left from the previous call before opening a new one.
        /// </summary>
        FileStream stream = null;
        /// <summary>
        /// Page mode chosen in ToReport: 0 writes a 21 x 29.7 cm page, 1 writes 29.7 x 21 cm, and 3
        /// is chosen when the widths exceed 29 cm. Any mode other than 0 also moves the title and
        /// print-time textboxes to the right.
        /// </summary>
        int Mode = 0;
        bool hasSum = false;
        bool hasGroup = false;
        /// <summary>
        /// Working copy of the selected columns in output order, with the columns defined in the
        /// Fields setter. Every writer loops over these rows, so the cell order in each table row
        /// matches the TableColumns order.
        /// </summary>
        DataTable fields = new DataTable();
        /// <summary>
        /// Border style for the column header cells, detail cells, group header cells and the table
        /// itself; footer cells always use None.
        /// </summary>
        string borderStyle = "Solid";
        /// <summary>
        /// Shared XML buffer. Each writer assigns it afresh and then flushes it to the stream,
        /// which is why writeRptDetails flushes before calling writeRptGroup and reassigns it
        /// afterwards.
        /// </summary>
        string s = "";
        /// <summary>
        /// text, width, datatype, points and format are scratch values reloaded from the current
        /// column row inside each loop.
        /// </summary>
        string text = "";
        float width = 0;
        int points = 0;
        /// <summary>
        /// Label placed in the group footer cell at groupStrPos; sumStr plays the same role in the
        /// table footer.
        /// </summary>
        string groupStr = "小计:";
        string sumStr = "总计:";
        /// <summary>
        /// Index of the column just before the first summed numeric column; the subtotal and total
        /// labels are written in that column.
        /// </summary>
        int groupStrPos = 0;
        string format = "";
        int datatype = 0;
        /// <summary>
        /// Captions of the Group=1 columns. Array position sets the nesting: getParent reads the
        /// previous entry, and the last entry is the innermost group, whose header cell toggles the
        /// details. Null when there are no group columns.
        /// </summary>
        string[] groupHead = null;
        /// <summary>
        /// Left offset of the table in cm, set by ToReport to centre the table for the chosen page
        /// width.
        /// </summary>
        double left = 0;
        private byte[] bs;

        public ReportWeb()
        {
        }
        /// <summary>
        /// 字段描述
        /// </summary>
        DataTable Fields
        {
            // Rebuilds all column state from the caller's table, which must have text, length,
            // datatype, points, TotalFlag, Group, outputSeq, Select and GroupIndex columns. Only
            // rows with select=1 are copied. When any row has a nonzero Group, rows with Group 0
            // are dropped as well. Afterwards groupHead and groupStrPos are derived from the
            // copied rows.
            set
            {
                // Everything derived from a previous column table is reset first, so a second
                // ToReport call does not inherit the earlier groups.
                fields = new DataTable();
                groupHead = null;
                hasSum = false;
                fields.Columns.Add("text");
                fields.Columns.Add("length", Type.GetType("System.Single"));
                fields.Columns.Add("datatype");
                fields.Columns.Add("points", Type.GetType("System.Int16"));
                fields.Columns.Add("cancount", Type.GetType("System.Boolean"));
                fields.Columns.Add("Group", Type.GetType("System.Int16"));
                fields.Columns.Add("GroupHeadSumFlag", Type.GetType("System.Boolean"));
                fields.Columns.Add("outputSeq", Type.GetType("System.Int16"));
                string strFilter = "";
                // hasGroup is true only if the Group column exists and at least one row has a
                // nonzero Group; it also gates whether writeRptGroup writes anything.
                if (value.Columns["Group"] != null && value.Select("Group<>0").Length > 0)
                {
                    strFilter = @"select=1  and Group <>0 ";
                    hasGroup = true;
                }
                else
                {
                    strFilter = @"select=1    ";
                    hasGroup = false;
                }
                if (!hasGroup)
                {
                    if (value.Columns["Select"] != null)
                        if (value.Select("Select=1 and datatype = 3 and TotalFlag=1 ").Length > 0 && HasSum)
                            hasSum = true;
                }
                else
                {
                    if (value.Select("select=1   and group=2 and datatype = 3 and TotalFlag=1 ").Length > 0 && HasSum)
                        hasSum = true;
                }
                // This sort fixes the column order everywhere in the report: rows with OutputSeq
                // 1, 2 and 3 become the first, second and third table columns, and ties fall back
                // to Group and then GroupIndex descending.
                foreach (DataRow dr in value.Select(strFilter, "OutputSeq,Group,GroupIndex desc"))
                {
                    DataRow d = fields.NewRow();
                    d["text"] = dr["text"];
                    d["length"] = dr["length"];
                    d["datatype"] = dr["datatype"];
                    d["points"] = dr["points"];
                    // TotalFlag is copied into both cancount and GroupHeadSumFlag;
                    // GroupHeadSumFlag is the one that decides sums, number formats and footers.
                    d["cancount"] = dr["TotalFlag"];
                    d["Group"] = dr["Group"];
                    d["GroupHeadSumFlag"] = dr["TotalFlag"];
                    d["outputSeq"] = dr["outputSeq"];
                    fields.Rows.Add(d);
                }
                // Collects the Group=1 captions into groupHead in the order Select returns them.
                // When there are none, groupHead stays null from the reset above.
                if (fields.Select("Group=1").Length > 0)
                {
                    groupHead = new string[fields.Select("Group=1").Length];
                    int row = 0;
                    foreach (DataRow dr in fields.Select("Group=1"))
                    {
                        groupHead[row] = dr["text"].ToString();
                        row++;
                    }
                }
                // Example: for the columns Dept, Name, Amount, where Amount has datatype 3 and a
                // true flag, the loop stops at i = 2 and groupStrPos becomes 1, so the label goes
                // under Name. If the first such column is at index 0, the value is -1 and no cell
                // gets a label; with no such column it stays 0. bool.Parse throws on an empty flag
                // text.
                groupStrPos = 0;
                for (int i = 0; i < fields.Rows.Count; i++)
                {
                    if (int.Parse(fields.Rows[i]["datatype"].ToString()) == 3 && bool.Parse(fields.Rows[i]["GroupHeadSumFlag"].ToString()))
                    {
                        groupStrPos = i - 1; break;
                    }
                }
            }
        }
        /// <summary>
        /// Write-only switch that sets the border style used by the table and its non-footer cells.
        /// </summary>
        private bool ShowLines
        {
            set
            {
                if (value)
                    borderStyle = "Solid";
                else
                {
                    borderStyle = "None";
                }
            }
        }

        /// <summary>
        /// Returns the full path of the written file. The assignment order matters: HasSum must be
        /// set before the Fields setter reads it, and fields must be rebuilt before the widths are
        /// summed.
        /// </summary>
        public string ToReport(ReportOption ReportOption)
        {
            Company = ReportOption.Company;
            Title = ReportOption.Title;
            SQL = ReportOption.SQL;
            HideDetails = ReportOption.HideDetails;
            HasSum = ReportOption.HasSum;
            HasLevel = ReportOption.HasLevel;
            Fields = ReportOption.Fields;
            ShowLines = ReportOption.ShowLines;
            double sum = 0;
            int row = 0;

            // Adds up the length of every selected column; these are the same values TableColumns
            // writes as cm widths.
            for (; row < fields.Rows.Count; row++)
            {
                sum += double.Parse(fields.Rows[row]["length"].ToString());
            }

            // Example: widths totalling 16 cm give Mode 0 and left = (20 - 16) / 2 = 2 cm. A total
            // of 25 cm gives Mode 1 and left = (29 - 25) / 2 = 2 cm. Above 29 cm the table starts
            // at 1 cm.
            if (sum > 29)
            {
                //A3横向
                Mode = 3;
                left = 1;
            }
            else if (sum > 20)
            {
                //a4横向
                Mode = 1;
                left = (29 - sum) / 2;
            }
            else
            {
                Mode = 0;
                left = (20 - sum) / 2;
            }
            // Output folder under the application startup path, created if it does not exist yet.
            string fileName = INI.AppStartupPath + "\\Reports\\";

            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }

            // Title is used unchanged in the file name, so generating a report with the same title
            // replaces the previous file.
            string strFile = fileName + Title + ".xml";

            FileInfo f = new FileInfo(strFile);
            // The existing file is removed because FileMode.CreateNew below throws when the file
            // is already there.
            if (f.Exists) f.Delete();

            if (stream != null)
                stream.Dispose();

            stream = new FileStream(strFile, FileMode.CreateNew);
            // Fixed order: the header opens Report, the title opens Body and ReportItems, the
            // details write the table and close Body, and the data source writes the rest and
            // closes Report.
            writeHeader(stream);
            writeRptTitle(stream);
            writeRptDetails(stream);
            writeRptDataSource(stream);
            // Closing flushes the written bytes. The field keeps the closed stream until the next
            // call disposes it.
            stream.Close();

            return strFile;
        }

        /// <summary>
        /// Returns the group column just outside grouphead, which is the previous entry in
        /// groupHead, or an empty string for the first entry or an unknown name. Example: with
        /// groupHead {Dept, Team}, getParent(Team) is Dept and getParent(Dept) is empty. groupHead
        /// must not be null; callers only get here for Group=1 columns.
        /// </summary>
        private string getParent(string grouphead)
        {
            string s = "";

            for (int i = 0; i < groupHead.Length; i++)
            {
                if (groupHead[i] == grouphead)
                {
                    if (i > 0)
                        s = groupHead[i - 1];
                    break;
                }
            }
            return s;
        }

        /// <summary>
        /// Writes the XML declaration and opens the Report element with the report definition and
        /// designer namespaces; writeRptDataSource closes it at the end.
        /// </summary>
        private void writeHeader(FileStream stream)
        {
            s = "<?xml version='1.0' encoding='utf-8'?>\r\n";
            s += "<Report xmlns='http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition' xmlns:rd='http://schemas.microsoft.com/SQLServer/reporting/reportdesigner'> \r\n";
            s += "<rd:DrawGrid>true</rd:DrawGrid> \r\n";
            s += "<InteractiveWidth>1in</InteractiveWidth> \r\n";
            s += "<rd:SnapToGrid>true</rd:SnapToGrid>\r\n";

            // Encoded as UTF-8 to match the declared encoding, so the Chinese labels and font name
            // are stored correctly.
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bs, 0, bs.Length);
        }

        /// <summary>
        /// Opens Body and ReportItems and adds three textboxes: the bold centred title at the top,
        /// the company name at 1.2 cm on the left, and the print time at 1.2 cm on the right.
        /// ReportItems stays open for the table from writeRptDetails, which starts at 1.8 cm, below
        /// these boxes.
        /// </summary>
        private void writeRptTitle(FileStream stream)
        {

            s = " <Body>\r\n";
            s += " <ColumnSpacing>0.5cm</ColumnSpacing>\r\n";
            s += " <ReportItems>\r\n";
            s += " <Textbox Name='textbox2'>\r\n";

            // On portrait pages (Mode 0) the 10 cm wide title starts at 3.75 cm; wider layouts
            // move it to 8 cm.
            if (Mode == 0)
            {
                s += "   <Left>3.75cm</Left>\r\n";
            }
            else
            {
                s += "   <Left>8cm</Left>\r\n";
            }
            s += "  <Top>0cm</Top>\r\n";
            s += "  <rd:DefaultName>textbox2</rd:DefaultName>\r\n";
            s += "  <ZIndex>4</ZIndex>\r\n";
            s += "  <Width>10cm</Width>\r\n";
            s += "  <Style>\r\n";
            s += "  <TextAlign>Center</TextAlign>\r\n";
            s += "   <PaddingLeft>2pt</PaddingLeft>\r\n";
            s += "  <PaddingBottom>2pt</PaddingBottom>\r\n";
            s += "  <FontFamily>宋体</FontFamily>\r\n";
            s += "   <FontWeight>700</FontWeight>\r\n";
            s += "   <FontSize>16pt</FontSize>\r\n";
            s += "   <PaddingRight>2pt</PaddingRight>\r\n";
            s += "   <BorderColor>\r\n";
            s += "               <Default>LightGrey</Default>\r\n";
            s += "              </BorderColor>\r\n";
            s += "   <PaddingTop>2pt</PaddingTop>\r\n";
            s += " </Style>\r\n";
            s += " <CanGrow>true</CanGrow>\r\n";
            s += "  <Height>1.25cm</Height>\r\n";
            s += "  <Value>" + Title + "</Value>\r\n";
            s += " </Textbox>\r\n";

            s += " <Textbox Name='textbox3'>\r\n";
            s += "  <Left>0.25cm</Left>\r\n";
            s += "  <Top>1.2cm</Top>\r\n";
            s += "  <rd:DefaultName>textbox3</rd:DefaultName>\r\n";
            s += " <ZIndex>5</ZIndex>\r\n";
            s += "  <Width>10cm</Width>\r\n";
            s += "  <Style>\r\n";
            s += "   <BorderColor>\r\n";
            s += "               <Default>LightGrey</Default>\r\n";
            s += "              </BorderColor>\r\n";
            s += "    <PaddingLeft>2pt</PaddingLeft>\r\n";
            s += "   <PaddingBottom>2pt</PaddingBottom>\r\n";
            s += "   <FontFamily>宋体</FontFamily>\r\n";
            s += "  <PaddingRight>2pt</PaddingRight>\r\n";
            s += "  <PaddingTop>2pt</PaddingTop>\r\n";
            s += " </Style>\r\n";
            s += " <CanGrow>true</CanGrow>\r\n";
            s += " <Height>0.63492cm</Height>";
            s += " <Value>" + CompanyPrefix + Company + " </Value>\r\n";
            s += "</Textbox>\r\n";

            s += " <Textbox Name='textbox4'>\r\n";
            if (Mode == 0)
            {
                s += "  <Left>10cm</Left>\r\n";
            }
            else
            {
                s += "  <Left>17cm</Left>\r\n";
            }
            s += "  <Top>1.2cm</Top>\r\n";
            s += "  <rd:DefaultName>textbox3</rd:DefaultName>\r\n";
            s += " <ZIndex>5</ZIndex>\r\n";
            s += "  <Width>10cm</Width>\r\n";
            s += "  <Style>\r\n";
            s += "   <BorderColor>\r\n";
            s += "               <Default>LightGrey</Default>\r\n";
            s += "              </BorderColor>\r\n";
            s += "    <PaddingLeft>2pt</PaddingLeft>\r\n";
            s += "   <PaddingBottom>2pt</PaddingBottom>\r\n";
            s += "   <FontFamily>宋体</FontFamily>\r\n";
            s += "  <PaddingRight>2pt</PaddingRight>\r\n";
            s += "  <PaddingTop>2pt</PaddingTop>\r\n";
            s += " </Style>\r\n";
            s += " <CanGrow>true</CanGrow>\r\n";
            s += " <Height>0.63492cm</Height>\r\n";
            // The timestamp is taken when the definition file is generated, so it stays fixed for
            // every later rendering of this file.
            s += " <Value>" + PrintPrefix + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " </Value>\r\n";
            s += "</Textbox>\r\n";




            bs = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bs, 0, bs.Length);
        }


        /// <summary>
        /// Writes one TableGroup per Group=1 column, in fields order, each grouping on that
        /// column's value. Each group is named table1_&lt;text&gt; so detail cells can use it as a
        /// HideDuplicates scope. With HasLevel, a header row shows the group value in the group's
        /// own column. When the group column's flag is set, a footer row holds the sums. Writes
        /// nothing when hasGroup is false.
        /// </summary>
        private void writeRptGroup(FileStream stream)
        {
            string parentRuleName = "";
            if (hasGroup)
            {
                s = " <TableGroups>\r\n";
                #region 写TableGroups
                for (int i = 0; i < fields.Rows.Count; i++)
                {
                    if (fields.Rows[i]["Group"].ToString().Equals("1"))
                    {
                        text = fields.Rows[i]["text"].ToString();
                        // The group column's datatype decides the date format of its header cell
                        // below.
                        datatype = int.Parse(fields.Rows[i]["datatype"].ToString());
                        s += "<TableGroup>\r\n";
                        s += "    <Grouping Name='table1_" + text + "'>\r\n";

                        s += "    <GroupExpressions>\r\n";
                        s += "      <GroupExpression>=Fields!" + text + ".Value</GroupExpression>\r\n";
                        s += "    </GroupExpressions>\r\n";
                        if (HasRUL)
                        {
                            s += "     <Label>=Fields!" + text + ".Value</Label>\r\n";
                            // Links the group to the enclosing group column returned by getParent;
                            // the outermost group gets no Parent element.
                            parentRuleName = getParent(text);
                            if (parentRuleName != "")
                            {
                                s += "     <Parent>=Fields!" + parentRuleName + ".Value</Parent>\r\n";
                            }
                        }
                        s += "   </Grouping  >\r\n";
                        if (HasLevel)
                        {
                            #region header
                            s += "  <Header>\r\n";
                            s += "  <TableRows>\r\n";
                            s += "   <TableRow>\r\n";

                            s += "     <TableCells>\r\n";

                            // One cell per column so the row lines up with TableColumns; only the
                            // cell in the group's own column (i == j) holds a value.
                            for (int j = 0; j < fields.Rows.Count; j++)
                            {
                                s += "        <TableCell>\r\n";
                                s += "          <ReportItems>\r\n";
                                if (i == j)
                                {
                                    // This name is the ToggleItem that writeRptDetails uses for
                                    // the innermost group to show and hide the details.
                                    s += "           <Textbox Name='group_" + text + "'>\r\n";
                                }
                                else
                                {
                                    // The group index i is part of the name so empty cells of
                                    // different groups don't share a textbox name, e.g.
                                    // textboxg210Name and textboxg211Name.
                                    s += "           <Textbox Name='textboxg21" + i.ToString() + fields.Rows[j]["text"].ToString() + "'>\r\n";
                                }
                                s += "             <rd:DefaultName>textboxgb21</rd:DefaultName>\r\n";
                                s += "             <ZIndex>11</ZIndex>\r\n";
                                s += "             <Style>\r\n";
                                s += "   <BorderColor>\r\n";
                                s += "               <Default>LightGrey</Default>\r\n";
                                s += "              </BorderColor>\r\n";
                                s += "             <BorderStyle>\r\n";
                                s += "              <Default>" + borderStyle + "</Default>\r\n";
                                s += "            </BorderStyle>\r\n";
                                s += "            <BorderWidth>\r\n";
                                s += "            <Default>0.3pt</Default>\r\n";
                                s += "            </BorderWidth>\r\n";
                                s += "              <PaddingLeft>2pt</PaddingLeft>\r\n";
                                s += "               <PaddingBottom>2pt</PaddingBottom>\r\n";
                                s += "              <FontFamily>宋体</FontFamily>\r\n";
                                s += "              <PaddingRight>2pt</PaddingRight>\r\n";
                                s += "              <PaddingTop>2pt</PaddingTop>\r\n";
                                if (i == j)
                                {
                                    // Date group columns (datatype 1) show only the date part,
                                    // left aligned; other types get no format here.
                                    if (datatype == 1)
                                    {
                                        s += "          <Format>yyyy-MM-dd </Format>\r\n";
                                        s += "           <TextAlign>Left</TextAlign>\r\n";
                                    }
                                    else if (datatype == 0)
                                    {
                                    }
                                    s += "           </Style>\r\n";
                                    s += "           <CanGrow>true</CanGrow>\r\n";
                                    s += "         <Value>=Fields!" + text + ".Value</Value>\r\n";
                                }
                                else
                                {
                                    s += "           </Style>\r\n";
                                    s += "           <CanGrow>true</CanGrow>\r\n";
                                    s += "         <Value/>\r\n";
                                }
                                s += "         </Textbox>\r\n";
                                s += "       </ReportItems>\r\n";
                                s += "     </TableCell>\r\n";
                            }
                            s += " </TableCells>\r\n";
                            s += "  <Height>0.5cm</Height>\r\n";
                            s += " </TableRow>\r\n";

                            s += "  </TableRows>\r\n";
                            s += "   </Header>\r\n";
                            #endregion
                        }

                        // A group footer is written only for group columns whose TotalFlag was
                        // set.
                        if (bool.Parse(fields.Rows[i]["GroupHeadSumFlag"].ToString()))
                        {
                            #region footer
                            s += " <Footer>\r\n";
                            s += "   <TableRows>\r\n";
                            s += "     <TableRow>\r\n";

                            s += "      <TableCells>\r\n";
                            for (int j = 0; j < fields.Rows.Count; j++)
                            {
                                // text and datatype now hold column j; the group caption is not
                                // needed after the header, and the next group iteration reloads
                                // it.
                                text = fields.Rows[j]["text"].ToString();
                                datatype = int.Parse(fields.Rows[j]["datatype"].ToString());



                                s += "      <TableCell>\r\n";
                                s += "       <ReportItems>\r\n";
                                // Footer cell names carry the group index i, so the same column
                                // gets a different name in each group's footer.
                                s += "        <Textbox Name='textboxg15" + i.ToString() + text + "'>\r\n";

                                s += "          <rd:DefaultName>textboxg15</rd:DefaultName>\r\n";
                                s += "         <ZIndex>5</ZIndex>\r\n";
                                s += "          <Style>\r\n";
                                s += "           <BorderColor>\r\n";
                                s += "               <Default>LightGrey</Default>\r\n";
                                s += "              </BorderColor>\r\n";
                                s += "             <BorderStyle>\r\n";
                                s += "              <Default>None</Default>\r\n";
                                s += "            </BorderStyle>\r\n";
                                s += "          <PaddingLeft>2pt</PaddingLeft>\r\n";
                                s += "          <PaddingBottom>2pt</PaddingBottom>\r\n";
                                s += "          <FontFamily>宋体</FontFamily>\r\n";
                                s += "          <PaddingRight>2pt</PaddingRight>\r\n";
                                s += "          <PaddingTop>2pt</PaddingTop>\r\n";
                                // Only numeric columns whose own flag is set get a number format
                                // and right alignment.
                                if (datatype == 3 && bool.Parse(fields.Rows[j]["GroupHeadSumFlag"].ToString()))
                                {
                                    points = int.Parse(fields.Rows[j]["points"].ToString());
                                    if (points > 0)
                                    {
                                        // Example: points = 2 gives "0".PadLeft(2, '0') = "00" and
                                        // the format "0.00"; points 0 writes no Format, although
                                        // the cell is still right aligned.
                                        format = "0." + "0".PadLeft(points, '0');
                                        s += "          <Format>" + format + "</Format>";
                                    }
                                    s += "           <TextAlign>Right</TextAlign>\r\n";
                                }
                                s += "       </Style>\r\n";
                                s += "        <CanGrow>true</CanGrow>\r\n";

                                // Every datatype 3 column is summed in the footer, even when its
                                // own flag is false; only its format and alignment depend on the
                                // flag.
                                if (datatype == 3)
                                {
                                    s += "        <Value>=Sum(Fields!" + text + ".Value)</Value>\r\n";
                                }
                                else if (j == groupStrPos)
                                {
                                    s += "        <Value>" + groupStr + "</Value>\r\n";
                                }
                                else
                                {
                                    s += "        <Value></Value>\r\n";
                                }
                                s += "      </Textbox>\r\n";
                                s += "     </ReportItems>\r\n";
                                s += "    </TableCell>\r\n";
                            }
                            s += "  </TableCells>\r\n";
                            s += "    <Height>0.5cm</Height>\r\n";
                            s += " </TableRow>\r\n";
                            s += "      </TableRows>\r\n";
                            s += " </Footer>\r\n";
                            #endregion
                        }
                        s += " </TableGroup>\r\n";
                    }
                }

                s += "  </TableGroups>\r\n";
                // Flushed only when hasGroup is true. The caller has already flushed its own part,
                // so this output lands after the table footer and before TableColumns.
                bs = System.Text.Encoding.UTF8.GetBytes(s);
                stream.Write(bs, 0, bs.Length);
                #endregion
            }
        }

        /// <summary>
        /// Writes the table1 element bound to dataset ds: a caption header row, a detail row with
        /// one field per column, and an optional grand-total footer. It then adds the group
        /// definitions through writeRptGroup and the column widths, and closes the Table,
        /// ReportItems and Body elements opened by writeRptTitle.
        /// </summary>
        private void writeRptDetails(FileStream stream)
        {
            s = "  <Table Name='table1'>\r\n";
            // left comes from ToReport and centres the table for the chosen page width.
            s += " <Left>" + left.ToString() + "cm</Left>\r\n";
            // Must match the DataSet name written in writeRptDataSource, or the table has no data.
            s += " <DataSetName>ds</DataSetName>\r\n";
            s += " <Top>1.8cm</Top>\r\n";
            s += " <ZIndex>3</ZIndex>\r\n";
            s += " <Width>10cm</Width>\r\n";

            #region table1的Header部分
            s += "     <Header>\r\n";
            s += "     <TableRows>\r\n";
            s += "      <TableRow>\r\n";
            s += "       <TableCells>\r\n";
            // Header captions are the column texts themselves; numeric columns (datatype 3) are
            // right aligned.
            for (int i = 0; i < fields.Rows.Count; i++)
            {
                text = fields.Rows[i]["text"].ToString();
                width = float.Parse(fields.Rows[i]["length"].ToString());
                datatype = int.Parse(fields.Rows[i]["datatype"].ToString());

                s += "         <TableCell>\r\n";
                s += "          <ReportItems>\r\n";
                // Header, detail, footer and group textboxes use different name prefixes (textbox,
                // none, textbox7, textboxg15 and textboxg21) so the cells of one column don't
                // share a name.
                s += "           <Textbox Name='textbox" + text + "'>\r\n";

                s += "             <rd:DefaultName>textbox" + text + "</rd:DefaultName>\r\n";
                s += "             <ZIndex>8</ZIndex>\r\n";
                s += "             <Style>\r\n";
                s += "   <BorderColor>\r\n";
                s += "               <Default>LightGrey</Default>\r\n";
                s += "              </BorderColor>\r\n";
                s += "             <BorderStyle>\r\n";
                s += "              <Default>" + borderStyle + "</Default>\r\n";
                s += "            </BorderStyle>\r\n";
                s += "            <PaddingLeft>2pt</PaddingLeft>\r\n";
                s += "            <PaddingBottom>2pt</PaddingBottom>\r\n";
                s += "            <FontFamily>宋体</FontFamily>\r\n";
                s += "            <PaddingRight>2pt</PaddingRight>\r\n";
                s += "             <VerticalAlign>Middle</VerticalAlign>\r\n";
                s += "            <PaddingTop>2pt</PaddingTop>\r\n";
                if (datatype == 3)
                {
                    s += "           <TextAlign>Right</TextAlign>";
                }
                s += "          </Style>\r\n";
                s += "          <CanGrow>true</CanGrow>\r\n";
                s += "          <Value>" + text + "</Value>\r\n";
                s += "         </Textbox>\r\n";
                s += "        </ReportItems>\r\n";
                s += "      </TableCell>\r\n";
            }
            s += "       </TableCells>\r\n";
            s += "       <Height>0.4cm</Height>\r\n";

            s += "       </TableRow>\r\n";

            s += "      </TableRows>\r\n";

            s += "      </Header>\r\n";
            #endregion

            s += "   <Details>\r\n";
            s += "  <TableRows>\r\n";
            s += "   <TableRow>\r\n";

            s += "     <TableCells>\r\n";

            #region 写Deltial的TableCell部分
            // Detail cells bind to Fields!<text>.Value, so each column text must equal both the
            // field name and the query column name written in writeRptDataSource.
            for (int i = 0; i < fields.Rows.Count; i++)
            {
                text = fields.Rows[i]["text"].ToString();
                width = float.Parse(fields.Rows[i]["length"].ToString());
                datatype = int.Parse(fields.Rows[i]["datatype"].ToString());
                s += "     <TableCell>\r\n";
                s += "        <ReportItems>\r\n";
                s += "         <Textbox Name='" + text + "'>\r\n";
                s += "           <rd:DefaultName>" + text + "</rd:DefaultName>\r\n";
                s += "            <CanShrink>true</CanShrink>\r\n";
                s += "           <ZIndex>2</ZIndex>\r\n";
                s += "           <Style>\r\n";
                s += "   <BorderColor>\r\n";
                s += "               <Default>LightGrey</Default>\r\n";
                s += "              </BorderColor>\r\n";
                s += "            <BorderStyle>\r\n";
                s += "              <Default>" + borderStyle + "</Default>\r\n";
                s += "            </BorderStyle>\r\n";
                s += "            <BorderWidth>\r\n";
                s += "            <Default>0.3pt</Default>\r\n";
                s += "             </BorderWidth>\r\n";
                s += "           <PaddingLeft>2pt</PaddingLeft>\r\n";
                s += "           <PaddingBottom>2pt</PaddingBottom>\r\n";
                s += "            <FontFamily>宋体</FontFamily>\r\n";
                s += "            <PaddingRight>2pt</PaddingRight>\r\n";
                s += "          <PaddingTop>2pt</PaddingTop>\r\n";
                s += "             <VerticalAlign>Middle</VerticalAlign>\r\n";
                // With HasLevel, the group header already shows the group value, so the detail
                // cell of a Group=1 column is left empty.
                if (fields.Rows[i]["Group"].ToString().Equals("1") && HasLevel)
                {
                    s += "          </Style>\r\n";
                    s += "         <CanGrow>true</CanGrow>\r\n";
                    s += "         <Value></Value>\r\n";
                }
                else
                {
                    // Formatting by datatype: 3 with a true flag gets the decimal format and right
                    // alignment; 2 uses format 0; 1 is a date, shown date-only for group columns
                    // and with the time otherwise. 0, and 3 without the flag, keep the default
                    // style.
                    if (datatype == 3 && bool.Parse(fields.Rows[i]["GroupHeadSumFlag"].ToString()))
                    {
                        points = int.Parse(fields.Rows[i]["points"].ToString());
                        if (points > 0)
                        {
                            format = "0." + "0".PadLeft(points, '0');
                            s += "          <Format>" + format + "</Format>";
                        }
                        s += "           <TextAlign>Right</TextAlign>";
                    }
                    else if (datatype == 2)
                    {
                        s += "          <Format>0</Format>";
                        s += "           <TextAlign>Left</TextAlign>";
                    }
                    else if (datatype == 1)
                    {
                        if (fields.Rows[i]["group"].ToString().Equals("1"))
                        {
                            s += "          <Format>yyyy-MM-dd</Format>";
                        }
                        else
                        {
                            s += "          <Format>yyyy-MM-dd HH:mm:ss</Format>";
                        }
                        s += "           <TextAlign>Left</TextAlign>";
                    }
                    else if (datatype == 0)
                    {
                    }
                    s += "          </Style>\r\n";
                    s += "         <CanGrow>true</CanGrow>\r\n";
                    s += "         <Value>=Fields!" + text + ".Value</Value>\r\n";
                }
                //设置单位部门名隐藏
                if (fields.Rows[i]["Group"].ToString().Equals("1"))
                {
                    // The outermost group column hides repeated values across the whole dataset
                    // (scope ds); deeper group columns hide them within their own grouping,
                    // table1_<text>, written by writeRptGroup.
                    if (getParent(text) == "")
                    {
                        s += "           <HideDuplicates>ds</HideDuplicates>\r\n";
                    }
                    else
                    {
                        s += "           <HideDuplicates>table1_" + text + "</HideDuplicates>\r\n";
                    }
                }
                s += "        </Textbox>\r\n";
                s += "     </ReportItems>\r\n";
                s += "    </TableCell>\r\n";
            }
            #endregion

            s += "    </TableCells>\r\n";
            s += "  <Height>0.4cm</Height>\r\n";

            s += "  </TableRow>\r\n";

            s += "  </TableRows>\r\n";

            // Details start hidden and are toggled by the innermost group's header cell. This
            // needs groupHead and the group header rows, so without Group=1 columns or levels the
            // details are always shown.
            if (HideDetails)
            {
                if (groupHead != null && HasLevel)
                {
                    s += "   <Visibility>\r\n";
                    s += "  <Hidden>true</Hidden>\r\n";
                    s += "   <ToggleItem>group_" + groupHead[groupHead.Length - 1] + "</ToggleItem>\r\n";
                    s += "   </Visibility>\r\n";
                }
            }

            s += " </Details>\r\n";

            #region Foot Part
            // The grand-total footer is written only when at least one column has a true
            // GroupHeadSumFlag, that is, its TotalFlag.
            if (fields.Select(" GroupHeadSumFlag = 1 ").Length > 0)
            {
                s += "     <Footer>\r\n";
                s += "    <TableRows>\r\n";
                s += "     <TableRow>\r\n";
                s += "     <TableCells>\r\n";

                for (int i = 0; i < fields.Rows.Count; i++)
                {
                    text = fields.Rows[i]["text"].ToString();
                    width = float.Parse(fields.Rows[i]["length"].ToString());
                    datatype = int.Parse(fields.Rows[i]["datatype"].ToString());
                    s += "      <TableCell>\r\n";
                    s += "       <ReportItems>\r\n";
                    s += "        <Textbox Name='textbox7" + text + "'>\r\n";
                    s += "         <rd:DefaultName>textbox7" + text + "</rd:DefaultName>\r\n";
                    s += "        <ZIndex>5</ZIndex>\r\n";
                    s += "       <Style>\r\n";
                    s += "   <BorderColor>\r\n";
                    s += "               <Default>LightGrey</Default>\r\n";
                    s += "              </BorderColor>\r\n";
                    s += "       <BorderStyle>\r\n";
                    s += "        <Default>None</Default>\r\n";
                    s += "      </BorderStyle>\r\n";
                    s += "      <PaddingLeft>2pt</PaddingLeft>\r\n";
                    s += "     <PaddingBottom>2pt</PaddingBottom>\r\n";
                    s += "     <FontFamily>宋体</FontFamily>\r\n";
                    s += "     <PaddingRight>2pt</PaddingRight>\r\n";
                    s += "     <PaddingTop>2pt</PaddingTop>\r\n";
                    s += "     <VerticalAlign>Middle</VerticalAlign>\r\n";
                    // Numeric columns get the format and right alignment whether or not they are
                    // summed; the filter below decides whether the cell holds a Sum.
                    if (datatype == 3)
                    {
                        points = int.Parse(fields.Rows[i]["points"].ToString());
                        if (points > 0)
                        {
                            format = "0." + "0".PadLeft(points, '0');
                            s += "          <Format>" + format + "</Format>";
                        }
                        s += "           <TextAlign>Right</TextAlign>";
                        s += "    </Style>\r\n";
                        s += "     <CanGrow>true</CanGrow>\r\n";
                        // datatype is already 3 here, so this matches only when a column with this
                        // text has its flag set; other numeric columns get a blank value.
                        if (fields.Select(" (datatype = 3 or datatype = 2) and GroupHeadSumFlag=1 and text='" + text + "'").Length > 0)
                        {
                            s += "    <Value>=Sum(Fields!" + text + ".Value)</Value>\r\n";
                        }
                        else
                        {
                            s += "    <Value> </Value>\r\n";
                        }
                    }
                    else
                    {
                        s += "    </Style>\r\n";
                        s += "     <CanGrow>true</CanGrow>\r\n";
                        // The total label uses the same groupStrPos as the group footers and
                        // appears only when some numeric column is summed.
                        if (i == groupStrPos && fields.Select("datatype = 3  and GroupHeadSumFlag=1 ").Length > 0)
                        {
                            s += "        <Value>" + sumStr + "</Value>\r\n";
                        }
                        else
                        {
                            s += "        <Value></Value>\r\n";
                        }
                    }
                    s += "     </Textbox>\r\n";
                    s += "     </ReportItems>\r\n";
                    s += "       </TableCell>\r\n";
                }
                s += "     </TableCells>\r\n";
                s += "     <Height>0.4cm</Height>\r\n";
                s += "     </TableRow>\r\n";
                s += "     </TableRows>\r\n";
                s += "     </Footer>\r\n";
            }
            #endregion
            // The first part of the table is flushed before writeRptGroup reuses s.
            bs = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bs, 0, bs.Length);
            writeRptGroup(stream);

            // One TableColumn per column, in the same order as the cells, with the width in cm
            // taken from length; the same widths produced the sum in ToReport.
            s = " <TableColumns>\r\n";
            for (int i = 0; i < fields.Rows.Count; i++)
            {
                width = float.Parse(fields.Rows[i]["length"].ToString());
                s += " <TableColumn>\r\n";
                s += " <Width>" + width.ToString() + "cm</Width>\r\n";
                s += "  </TableColumn>\r\n";
            }
            s += "  </TableColumns>\r\n";
            s += "  <Height>0.5cm</Height>\r\n";
            s += "       <Style>\r\n";
            s += "   <BorderColor>\r\n";
            s += "               <Default>LightGrey</Default>\r\n";
            s += "              </BorderColor>\r\n";
            s += "             <BorderStyle>\r\n";
            s += "              <Default>" + borderStyle + "</Default>\r\n";
            s += "            </BorderStyle>\r\n";
            s += "    </Style>\r\n";
            s += "  </Table>\r\n";
            s += "   </ReportItems>\r\n";
            s += "  <Height>18 cm</Height>\r\n";
            s += "   </Body>\r\n";

            bs = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bs, 0, bs.Length);
        }

        /// <summary>
        /// Writes the data source, the ds dataset with its query and fields, the page footer with
        /// page numbers, the margins and the page size, then closes the Report element opened by
        /// writeHeader.
        /// </summary>
        private void writeRptDataSource(FileStream stream)
        {
            s = "<DataSources>\r\n";
            s += "   <DataSource Name='jscn'>\r\n";
            s += "    <ConnectionProperties>\r\n";
            // The connection string is written empty; the dataset only names the data source jscn.
            s += "      <ConnectString></ConnectString>\r\n";
            s += "     <DataProvider>SQL</DataProvider>\r\n";
            s += "   </ConnectionProperties>\r\n";
            s += "  </DataSource>\r\n";
            s += " </DataSources>\r\n";

            s += " <DataSets>\r\n";
            s += "  <DataSet Name='ds'>\r\n";

            s += "   <rd:DataSetInfo>\r\n";
            s += "     <rd:TableAdapterGetDataMethod>GetData</rd:TableAdapterGetDataMethod>\r\n";
            s += "      <rd:DataSetName>ds</rd:DataSetName>\r\n";
            s += "       <rd:TableAdapterFillMethod>Fill</rd:TableAdapterFillMethod>\r\n";
            s += "      <rd:TableAdapterName>adp</rd:TableAdapterName>\r\n";
            s += "      <rd:TableName></rd:TableName>\r\n";
            s += "    </rd:DataSetInfo>\r\n";

            s += "    <Query>\r\n";
            s += "     <rd:UseGenericDesigner>true</rd:UseGenericDesigner>\r\n";
            // The query text is XML-escaped before it is inserted into the XML.
            s += "    <CommandText>" + System.Security.SecurityElement.Escape(SQL) + "</CommandText>\r\n";
            s += "    <DataSourceName>jscn</DataSourceName>\r\n";
            s += "   </Query>\r\n";

            s += "  <Fields>\r\n";
            // Each selected column becomes a field whose name and DataField are both the column
            // text, so the query must return columns with those names. Every field is declared
            // with the System.Int32 designer type, whatever its datatype.
            for (int i = 0; i < fields.Rows.Count; i++)
            {
                text = fields.Rows[i]["text"].ToString();
                width = float.Parse(fields.Rows[i]["length"].ToString());

                s += "     <Field Name='" + text + "'>\r\n";
                s += "     <rd:TypeName>System.Int32</rd:TypeName>\r\n";
                s += "      <DataField>" + text + "</DataField>\r\n";
                s += "    </Field>\r\n";
            }
            s += "  </Fields>\r\n";
            s += " </DataSet>\r\n";
            s += " </DataSets>\r\n";

            s += " <Width>1cm</Width>\r\n";
            s += " <InteractiveHeight>29.7cm</InteractiveHeight>\r\n";
            s += " <Language>zh-CN</Language>\r\n";
            s += "  <PageFooter>\r\n";
            s += "  <ReportItems>\r\n";
            s += "   <Textbox Name='textbox16'>\r\n";
            s += "      <Left>8cm</Left>\r\n";
            s += "     <Top>0.31746cm</Top>\r\n";
            s += "     <rd:DefaultName>textbox16</rd:DefaultName>\r\n";
            s += "    <Width>12cm</Width>\r\n";
            s += "    <Style>\r\n";
            s += "     <PaddingLeft>2pt</PaddingLeft>\r\n";
            s += "      <PaddingBottom>2pt</PaddingBottom>\r\n";
            s += "      <FontFamily>宋体</FontFamily>\r\n";
            s += "      <PaddingRight>2pt</PaddingRight>\r\n";
            s += "      <PaddingTop>2pt</PaddingTop>\r\n";
            s += "   <BorderColor>\r\n";
            s += "               <Default>LightGrey</Default>\r\n";
            s += "              </BorderColor>\r\n";
            s += "     </Style>\r\n";
            s += "     <CanGrow>true</CanGrow>\r\n";
            // The page footer shows the current page and the total page count, for example 3 / 10.
            s += "     <Value>= (Str(Globals!PageNumber)+\"  / \"+Str(Globals!TotalPages))</Value>\r\n";
            s += "   </Textbox>\r\n";
            s += "  </ReportItems>\r\n";
            s += "  <Height>0.95238cm</Height>\r\n";
            s += "  <PrintOnLastPage>true</PrintOnLastPage>\r\n";
            s += "  <PrintOnFirstPage>true</PrintOnFirstPage>\r\n";
            s += " </PageFooter>\r\n";
            s += "  <TopMargin>0.5cm</TopMargin>\r\n";
            s += "  <LeftMargin>0.3cm</LeftMargin>\r\n";
            s += "  <RightMargin>0.3cm</RightMargin>\r\n";
            s += "  <BottomMargin>0.3cm</BottomMargin>\r\n";

            // Page size follows Mode from ToReport: Mode 0 is portrait 21 x 29.7 cm and Mode 1 is
            // landscape 29.7 x 21 cm; any other Mode writes no PageWidth or PageHeight.
            if (Mode == 0)
            {
                s += "  <PageWidth>21cm</PageWidth>\r\n";
                s += "  <PageHeight>29.7cm</PageHeight>\r\n";
            }
            else if (Mode == 1)
            {
                s += "  <PageWidth>29.7cm</PageWidth>\r\n";
                s += "  <PageHeight>21cm</PageHeight>\r\n";
            }
            else
            {
            }

            // Closes the Report element; ToReport closes the stream right after this writer
            // returns.
            s += "</Report>\r\n";
            bs = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bs, 0, bs.Length);
        }
    }
}
