/*
 * Walks a control tree depth-first, blanking controls whose exact type is TextEdit and moving
 * ComboBoxEdit controls to their first item.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ElsaFen.MC.UI.Report
{
    class ClearTextEdit
    {
        public void Process(Control.ControlCollection c)
        {
            if (c.Count > 0)
            {
                foreach (Control set in c)
                {
                    // Comparing the exact type name means subclasses of these editors are not
                    // matched.
                    if (set.GetType().ToString().Equals("DevExpress.XtraEditors.TextEdit"))
                    {
                        var textbox = (TextEdit)set;
                        textbox.Text = string.Empty;
                    }

                    if (set.GetType().ToString().Equals("DevExpress.XtraEditors.ComboBoxEdit"))
                    {
                        var textbox = (ComboBoxEdit)set;
                        textbox.SelectedIndex = 0;
                    }

                    // Recursion reaches editors nested inside panels and other containers.
                    if (set != null)
                        Process(set.Controls);
                    else
                        return;
                }
            }
        }
    }
}
