/*
 * Base for the table adapters: each instance holds one OleDb connection built from the configured
 * connection string, and a shared fill helper.
 */
using System.Data;
using System.Data.OleDb;
using MELNOZO.StaticData;

namespace MELNOZO.Common
{
    /// <summary>
    /// 数据集 TableAdapter 的公共部分：连接、填充前是否清空、按查询填充
    /// </summary>
    public class TableAdapterBase
    {
        private OleDbConnection connection = new OleDbConnection(ClassSystemSetting.ConnectionString);

        /// <summary>
        /// Defaults to true; setting it to false makes each fill add to the rows already in the
        /// table.
        /// </summary>
        public bool ClearBeforeFill { get; set; } = true;

        public OleDbConnection Connection
        {
            get { return this.connection; }
            set { this.connection = value; }
        }

        /// <summary>
        /// 用 adapter 的查询填充 dataTable（ClearBeforeFill 时先清空）
        /// </summary>
        protected int FillTable(DataTable dataTable, OleDbDataAdapter adapter)
        {
            if (this.ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // Returns the number of rows the adapter added or refreshed.
            return adapter.Fill(dataTable);
        }
    }
}
