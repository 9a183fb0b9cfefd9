/*
 * Dataset with a single table, 客户, whose columns are added by hand in a fixed order, together with
 * an adapter that reads the account's valid customers and writes edits back. Rows are keyed by
 * 用户编号 plus 数据编号. The update command matches rows by the original values of both, so an edit to
 * either column still finds the stored row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MELNOZO.Common;

namespace MELNOZO.Customer
{
    /// <summary>
    /// 客户数据集：表“客户”
    /// </summary>
    public class DataSetCustomer : DataSet
    {
        private 客户DataTable table客户;

        public DataSetCustomer()
        {
            this.DataSetName = "DataSetCustomer";
            this.table客户 = new 客户DataTable();
            this.Tables.Add(this.table客户);
        }

        public 客户DataTable 客户
        {
            get { return this.table客户; }
        }

        public class 客户DataTable : DataTable
        {
            /// <summary>
            /// Columns are untyped by name only. Birth year, month and day are separate int
            /// columns, and the term 帐期 is an int.
            /// </summary>
            public 客户DataTable() : base("客户")
            {
                this.Columns.Add("用户编号", typeof(string));
                this.Columns.Add("数据编号", typeof(string));
                this.Columns.Add("有效", typeof(string));
                this.Columns.Add("更新时间", typeof(DateTime));
                this.Columns.Add("客户端标识", typeof(string));
                this.Columns.Add("内码", typeof(string));
                this.Columns.Add("客户", typeof(string));
                this.Columns.Add("拼音码", typeof(string));
                this.Columns.Add("手机电话", typeof(string));
                this.Columns.Add("性别", typeof(string));
                this.Columns.Add("地区", typeof(string));
                this.Columns.Add("出生年份", typeof(int));
                this.Columns.Add("出生月份", typeof(int));
                this.Columns.Add("出生日期", typeof(int));
                this.Columns.Add("备注", typeof(string));
                this.Columns.Add("是否允许欠款", typeof(string));
                this.Columns.Add("帐期", typeof(int));
                this.Columns.Add("业务员", typeof(string));
            }
        }
    }
}

namespace MELNOZO.Customer.DataSetCustomerTableAdapters
{
    /// <summary>
    /// 读取帐户的有效客户，并把修改过的客户写回
    /// </summary>
    public class 客户TableAdapter : TableAdapterBase
    {
        public int Fill(DataSetCustomer.客户DataTable dataTable, string UserID)
        {
            // Reads all columns of the account's rows marked 有效='是'; rows marked otherwise are
            // never loaded.
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 客户 where 用户编号=? and 有效='是'", this.Connection);
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
            return FillTable(dataTable, adapter);
        }

        /// <summary>
        /// 把修改过的客户行按用户编号、数据编号写回数据库
        /// </summary>
        public int Update(DataSetCustomer dataSet)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            // Only an update command is set. A table that holds added or deleted rows makes the
            // adapter's Update call fail for lack of an insert or delete command, so callers
            // should pass only modified or unchanged rows.
            adapter.UpdateCommand = new OleDbCommand("update 客户 set 有效=?,更新时间=?,客户端标识=?,内码=?,客户=?,拼音码=?,手机电话=?,性别=?,地区=?"
                + ",出生年份=?,出生月份=?,出生日期=?,备注=?,是否允许欠款=?,帐期=?,业务员=? where 用户编号=? and 数据编号=?", this.Connection);
            // This list must follow the order of the "?" markers in the SET clause, because OleDb
            // binds by position. Adding a column means changing both, in the same order.
            foreach (string column in new string[] { "有效", "更新时间", "客户端标识", "内码", "客户", "拼音码", "手机电话", "性别", "地区",
                "出生年份", "出生月份", "出生日期", "备注", "是否允许欠款", "帐期", "业务员" })
            {
                adapter.UpdateCommand.Parameters.Add("@" + column, OleDbType.Char, 0, column);
            }
            // The WHERE keys are bound to the original values, so the row is still matched after
            // its key columns were edited in memory. These two parameters must stay last, matching
            // the last two "?".
            adapter.UpdateCommand.Parameters.Add("@Original_用户编号", OleDbType.Char, 0, "用户编号").SourceVersion = DataRowVersion.Original;
            adapter.UpdateCommand.Parameters.Add("@Original_数据编号", OleDbType.Char, 0, "数据编号").SourceVersion = DataRowVersion.Original;
            // Returns the number of rows updated; unchanged rows are skipped.
            return adapter.Update(dataSet.客户);
        }
    }
}
