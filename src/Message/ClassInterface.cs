using System;
using System.Windows.Forms;

namespace MELNOZO.Message
{
    public class ClassInterface
    {
        /// <summary>
        /// Rescales the columns of the first table style to fill the grid width while keeping their
        /// relative widths. It does nothing if there is no table style or no column style.
        /// </summary>
        public static void FixColumnWidth(ref System.Windows.Forms.DataGrid DG)
        {
            // to clear up any sections hiding behind the vertical scrollbar
            // we need to determine the height of the grid and also the height of its headers
            // to tell us what space we have 

            if (DG.TableStyles.Count > 0 && DG.TableStyles[0].GridColumnStyles.Count > 0)
            {
                // Example: column widths 100 and 300 give proportions 0.25 and 0.75. A grid 500
                // wide with 40 for row headers leaves 458, so the first column gets (int)114.5 =
                // 114 and the last gets 344.
                int totalWidth = DG.Width;
                int headerWidth = DG.TableStyles[0].RowHeaderWidth;
                if (!DG.TableStyles[0].RowHeadersVisible)
                {
                    // if there aren't headers, there header content can't be taken up, but we still have the scrollbar
                   headerWidth = 0;
                }

                // set this value to width of border of grid
                int gridBuffer = 0;

                // 3.create a collection to store the column proportions
                int numCol = DG.TableStyles[0].GridColumnStyles.Count;

                // store existing widths to more easily arrive at propotions
                System.Collections.ArrayList proportions = new System.Collections.ArrayList();

                // get total width
                int totalAvailableWidth = 0;

                // 4.loop through the columns in the grid
                for (int i = 0; i < numCol; i++)
                {
                    // If every width is 0, the later division by the total throws
                    // DivideByZeroException.
                    int nowColWidth = DG.TableStyles[0].GridColumnStyles[i].Width;

                    // 5.for each column add the width to the collection
                    proportions.Add(nowColWidth);

                    // 6.add each to a total
                    totalAvailableWidth += nowColWidth;
                }

                // 7.create a collection to store the new proportions
                System.Collections.ArrayList newproportions = new System.Collections.ArrayList();

                // 8.loop through the columns in the grid
                for (int i = 0; i < numCol; i++)
                {
                    // 9.we can't transfer widths as they were in the old gridbox, as 
                    // the colum number might have changed or moved

                    // we want to know each column width as a proportion of the total
                    // this way as the table resixes each column will resize proportionately
                    decimal colWidth = decimal.Parse(proportions[i].ToString()) / totalAvailableWidth;

                    // 10.store the proportions for each width
                    newproportions.Add(colWidth);
                }

                // 11.calculate the true available datagrid space less the scrollbar
                // take off 2 pixels otherwise on xp theme the horizontal scrollbar appears (I don't know why)
                int newtotalAvailableWidth = totalWidth - headerWidth - gridBuffer - 2;

                // 12.create a running total
                int newRunningWidthTotal = 0;

                // 13.loop through the columns in the grid, except for the last one, leaving the last one calculated 
                // on what is left over after assigning widths to all the rest
                for (int i = 0; i < numCol - 1; i++)
                {
                    // our proportion for each column multiplied by the new available space
                    decimal newColWidth = newtotalAvailableWidth * decimal.Parse(newproportions[i].ToString());

                    // 14.set the column style width value
                    DG.TableStyles[0].GridColumnStyles[i].Width= (int)newColWidth;

                    // 15.add the new width to the running total
                    newRunningWidthTotal += (int)newColWidth;
                }

                // 17.the value of the last column width is what remains of the available width after all the 
                // preceding columns have been resized proportionately

                DG.TableStyles[0].GridColumnStyles[numCol - 1].Width = newtotalAvailableWidth - newRunningWidthTotal;

            }


        }


        /// <summary>
        /// Scales the visible columns by one common factor so they fill the grid width less row
        /// headers, border and scrollbar.
        /// </summary>
        public static void ResizeDataGridView(ref DataGridView DGV)
        {
            if (DGV.ColumnCount > 0)
            {
                int totalWidth = DGV.Width;
                int headerWidth = DGV.RowHeadersWidth;
                if (!DGV.RowHeadersVisible)
                    headerWidth = 0;
                int gridBuffer = 16;// for the vertical border of datagrid and left horizontal border of last column
                int numCol = DGV.ColumnCount;

                //Store Existing Widths to calculate proportions
                System.Collections.ArrayList proportions = new System.Collections.ArrayList();

                //total Width available - for proportioning
                int totalAvailableWidth = 0;

                //put the columns down the columns and add up
                for (int i = 0; i < numCol; i++)
                {
                    // Hidden columns don't count toward the total the factor is taken against.
                    if (DGV.Columns[i].Visible)
                    {
                        int nowColWidth = DGV.Columns[i].Width;

                        proportions.Add(nowColWidth);

                        totalAvailableWidth += nowColWidth;
                    }
                }


                //calculate the true available datagrid space less the scrollbar
                int newtotalAvailableWidth = totalWidth - headerWidth - gridBuffer - 2;//2:app border to border:app window border on datagrid pane border
                // With no visible columns the factor stays 1, so nothing is resized and nothing
                // divides by zero. Example: visible widths summing to 400, grid width 500, row
                // headers 40 give a target of 500-40-16-2 = 442 and a factor of (442+4)/400 =
                // 1.115.
                decimal growFactor = totalAvailableWidth == 0 ? 1 : (decimal)(newtotalAvailableWidth + 4) / totalAvailableWidth;//没有可见列时不调整
                // Changes of 1 % or less leave the columns alone, so small size changes don't keep
                // rewriting the widths.
                if (Math.Abs(growFactor - 1) > 0.01M)//resize columns only if the size changes by more than 1 %
                {
                    int newRunningWidthTotal = 0;

                    //work down the columns ; all but the last
                    for (int i = 0; i < numCol - 1; i++)
                    {
                        if (DGV.Columns[i].Visible)
                        {
                            // this value is calculated on screen real-estate available factor
                            int newColWidth = (int)Math.Round(DGV.Columns[i].Width * growFactor, 0);

                            DGV.Columns[i].Width = newColWidth;

                            //keep the running total
                            newRunningWidthTotal += newColWidth;
                        }
                    }

                    //the value of the last column width is what remains
                    DGV.Columns[numCol - 1].Width = newtotalAvailableWidth - newRunningWidthTotal;
                }
            }
        }

        /// <summary>
        /// The grid is shrunk before the columns are scaled, so they fit the new width. Negative
        /// values enlarge it.
        /// </summary>
        public static void ResizeDataGridView(ref DataGridView DGV, int ReduceWidth, int ReduceHeight)
        {
            DGV.Width -= ReduceWidth;
            DGV.Height -= ReduceHeight;
            ResizeDataGridView(ref DGV);
        }

        /// <summary>
        /// Turns off header-click sorting on every column, hidden ones included.
        /// </summary>
        public static void SetDatagridNotSortable(ref DataGridView DGV)
        {
            for (int i = 0; i < DGV.Columns.Count; i++)
            {
                DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Tab, GroupBox, Panel, Control 안에 있는 Control들에 대해 일괄적으로 IME Mode를 Hangul로 세팅한다.
        /// </summary>
        public static void SetImeToHangul(Control.ControlCollection p_Controls)
        {
            // Goes down only through the container types listed here, recursively. Other
            // containers' children are not reached.
            foreach (Control oControl in p_Controls)
            {
                System.Windows.Forms.FlowLayoutPanel oFlowLayoutPanel = oControl as System.Windows.Forms.FlowLayoutPanel;
                if (oFlowLayoutPanel != null)
                {
                    SetImeToHangul(oFlowLayoutPanel.Controls);
                    continue;
                }

                System.Windows.Forms.GroupBox oGroupBox = oControl as System.Windows.Forms.GroupBox;
                if (oGroupBox != null)
                {
                    SetImeToHangul(oGroupBox.Controls);
                    continue;
                }

                // TabPage and TableLayoutPanel derive from Panel, so they are already handled here
                // and never reach their own checks below.
                System.Windows.Forms.Panel oPanel = oControl as System.Windows.Forms.Panel;
                if (oPanel != null)
                {
                    SetImeToHangul(oPanel.Controls);
                    continue;
                }

                System.Windows.Forms.TabControl oTab = oControl as System.Windows.Forms.TabControl;
                if (oTab != null)
                {
                    SetImeToHangul(oTab.Controls);
                    continue;
                }

                System.Windows.Forms.TabPage oTabPage = oControl as System.Windows.Forms.TabPage;
                if (oTabPage != null)
                {
                    SetImeToHangul(oTabPage.Controls);
                    continue;
                }

                System.Windows.Forms.TableLayoutPanel oTableLayoutPanel = oControl as System.Windows.Forms.TableLayoutPanel;
                if (oTableLayoutPanel != null)
                {
                    SetImeToHangul(oTableLayoutPanel.Controls);
                    continue;
                }

                // Only TextBox and its subclasses get the handler. Containers themselves get none.
                System.Windows.Forms.TextBox oTextBox = oControl as System.Windows.Forms.TextBox;
                if (oTextBox != null)
                {
                    // The handler is added on every call, so calling this twice on the same
                    // controls runs it twice per Enter.
                    oTextBox.Enter += new EventHandler(ControlEnter_Enter);
                }
            }
        }

        /// <summary>
        /// Switches the entered control to Hangul input each time it gains focus, so a mode changed
        /// elsewhere is reset.
        /// </summary>
        static void ControlEnter_Enter(object sender, EventArgs e)
        {
            Control oControl = sender as Control;
            if (oControl == null) { return; }

            if (oControl.ImeMode != System.Windows.Forms.ImeMode.Hangul)
            {
                oControl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            }
        }
    }
}
