/*
 * Runs a query for exit and charge records and shows each record as a read-only card with its exit
 * photo. Loading the form sets the two date editors to a one-day window. The search button runs
 * bindGrid, which fetches a DataTable from bizRecord using the car-number text and that window.
 * bindGrid then adds a BytePhoto column, fills it from each row's exit photo file and binds the
 * table to the grid. Each time a cell is shown, CustomColumnDisplayText turns numeric channel and
 * event codes into text looked up by key.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.OutlookInspiredApp.Win;
using BelviFen.UI.Base;
using ElsaFen.Common.Image;
using ElsaFen.Common.Image.Process;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.Utility;

namespace ElsaFen.MC.UI.DeviceManage
{
    public partial class frmQueryCarCharge : FrmBase
    {
        /// <summary>
        /// One query object is created with the form and reused for every search.
        /// </summary>
        private RecordOut bizRecord = new RecordOut();


        public frmQueryCarCharge()
        {
            InitializeComponent();

            // The caption colour only takes effect because UseForeColor is also set to true.
            layoutView.Appearance.FieldCaption.ForeColor = ColorHelper.DisabledTextColor;
            layoutView.Appearance.FieldCaption.Options.UseForeColor = true;
            // GridControl_Load is attached here and detached in FormClosing, so it runs once per
            // grid load while the form is open.
            gridControl1.Load += GridControl_Load;
        }

        public void ReloadLanguage()
        {
            
        }

        private void GridControl_Load(object sender, EventArgs e)
        {
            FormCaption = crm.GetString("QueryCarOutMonitor");
            SetTopRow();
        }

        /// <summary>
        /// Clears any selection, then selects and focuses row handle 0, the first card in the
        /// view's current order.
        /// </summary>
        protected void SetTopRow()
        {
            if (layoutView != null)
            {
                layoutView.ClearSelection();
                layoutView.SelectRow(0);
                layoutView.FocusedRowHandle = (0);
            }
        }

        private void frmOpenGateVisitTC_Load(object sender, EventArgs e)
        {
            // The default window runs from midnight today to midnight tomorrow. For example, at
            // 14:30 on any day, the window covers that whole calendar day.
            this.dateEdit1.DateTime = DateTime.Now.Date;
            this.dateEdit2.DateTime = DateTime.Now.Date.AddDays(1);
        }

        private void bindGrid()
        {
            
            // The car-number text is passed unchanged and may be empty. Only the first table of
            // the returned set is used.
            DataTable tempDt = bizRecord.GetReportDataMonitor(0,this.txtCarNO1.Text,dateEdit1.DateTime, dateEdit2.DateTime).Tables[0];

            // The query result has no image column, so BytePhoto is added for colPhoto to bind to.
            // Existing rows start with DBNull in it.
            tempDt.Columns.Add("BytePhoto", Type.GetType("System.Byte[]"));

            string picFile;
            foreach (DataRow dr in tempDt.Rows)
            {
                try
                {

                    picFile = dr["photo_path_out"].ToString();

                    // photo_path_out can list several paths separated by ';', and only the first
                    // is loaded. For example, "a.jpg;b.jpg" gives "a.jpg".
                    if (dr["photo_path_out"].ToString().Contains(';'))
                    {
                        picFile = dr["photo_path_out"].ToString().Split(';')[0];
                    }
                        
                    // The file name is appended to the compare-path root by plain string
                    // concatenation, with no separator added between them.
                    dr["BytePhoto"] = Framework.Utility.fun.ByteFromFile(ImageProcessFun.GetPictureComparePath() + picFile);
                    
                }
                catch (Exception e)
                {
                    // A failure on one row is logged and that row keeps DBNull for its photo. The
                    // loop then goes on with the next row.
                    WriteException.Write(e);
                }
            }

            // RefreshDataSource makes the view redraw after the new table is bound.
            this.gridControl1.DataSource = tempDt;
            this.gridControl1.RefreshDataSource();

            // The label is built from a prefix text, the row count and a suffix text. For example,
            // 12 rows give prefix + "12" + suffix.
            labelRecordCount.Text = crm.GetString("RecordNumber") + tempDt.Rows.Count + crm.GetString("Number");
        }

        private void frmOpenGateVisitTC_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridControl1.Load -= GridControl_Load;
        }

        private void layoutView_CustomDrawCardFieldValue(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.colPhoto)
            {
            }
        }

        /// <summary>
        /// Every click runs the query again with the current editor values and replaces the grid's
        /// data.
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        { 
            bindGrid();
        }

        /// <summary>
        /// For channel_state, codes "1" to "6" get text, and any other code keeps its default
        /// display text. Null or empty values are left untouched in both columns.
        /// </summary>
        private void layoutView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            string type = "";
            if (e.Column.FieldName == "channel_state" && e.Value != null)
            {
                type = e.Value.ToString();
                if (!string.IsNullOrEmpty(type))
                {
                    if (type == "1")
                        e.DisplayText = crm.GetString("CartEntrance");
                    else if (type == "2")
                        e.DisplayText = crm.GetString("CartExport");
                    else if (type == "3")
                        e.DisplayText = crm.GetString("CarEntrance");
                    else if (type == "4")
                        e.DisplayText = crm.GetString("CarExport");
                    else if (type == "5")
                        e.DisplayText = crm.GetString("CentralChargePoint");
                    else if (type == "6")
                        e.DisplayText = crm.GetString("CentralExport");
                }
            }
            // Unlike channel_state, any non-empty event_type other than "1" to "10" is shown as
            // the "Other" text.
            if (e.Column.FieldName == "event_type" && e.Value != null)
            {
                type = e.Value.ToString();
                if (!string.IsNullOrEmpty(type))
                {
                    if (type == "1")
                        e.DisplayText = crm.GetString("NormalPuchCard");
                    else
                        if (type == "2")
                            
                            e.DisplayText = crm.GetString("FirmareCarTranferTempraryCar");
                        else
                            if (type == "3")
                                
                                e.DisplayText = crm.GetString("MissCardOut");
                            else
                                if (type == "4")
                                    
                                    e.DisplayText = crm.GetString("BeyondTimeRecord");
                                else
                                    if (type == "5")
                                        
                                        e.DisplayText = crm.GetString("HumanOpenDoor");
                                    else
                                        if (type == "6")
                                            
                                            e.DisplayText = crm.GetString("CancelOpenDoor");
                                        else
                                            if (type == "7")
                                                
                                                e.DisplayText = crm.GetString("MonthlyCharge");
                                            else
                                                if (type == "8")
                                                    
                                                    e.DisplayText = crm.GetString("CustomerVIPCar");
                                                else
                                                    if (type == "9")
                                                        
                                                        e.DisplayText = crm.GetString("ParkPlateCheack");
                                                    else
                                                        if (type == "10")
                                                            
                                                            e.DisplayText = crm.GetString("NoMatchRecord");
                                                        else

                                                            e.DisplayText = crm.GetString("Other");

                }
            }
        }

    }
}
