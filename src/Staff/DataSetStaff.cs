/*
 * A hand-built typed DataSet with one table, 员工, whose eight columns are fixed in its constructor,
 * plus a table adapter that fills it with the account's valid staff rows. The adapter builds the
 * parameterized select on the base class's Connection and hands the filling to FillTable.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MELNOZO.Common;

namespace MELNOZO.Staff
{
    /// <summary>
    /// 员工数据集：表“员工”
    /// </summary>
    public class DataSetStaff : DataSet
    {
        private 员工DataTable table员工;

        public DataSetStaff()
        {
            this.DataSetName = "DataSetStaff";
            this.table员工 = new 员工DataTable();
            this.Tables.Add(this.table员工);
        }

        public 员工DataTable 员工
        {
            get { return this.table员工; }
        }

        public class 员工DataTable : DataTable
        {
            public 员工DataTable() : base("员工")
            {
                this.Columns.Add("用户编号", typeof(string));
                this.Columns.Add("数据编号", typeof(string));
                this.Columns.Add("有效", typeof(string));
                // 更新时间 is the only DateTime column; the other seven columns are strings.
                this.Columns.Add("更新时间", typeof(DateTime));
                this.Columns.Add("客户端标识", typeof(string));
                this.Columns.Add("内码", typeof(string));
                this.Columns.Add("姓名", typeof(string));
                this.Columns.Add("系统权限", typeof(string));
            }
        }
    }
}

namespace MELNOZO.Staff.DataSetStaffTableAdapters
{
    /// <summary>
    /// 读取帐户的有效员工
    /// </summary>
    public class 员工TableAdapter : TableAdapterBase
    {
        public int Fill(DataSetStaff.员工DataTable dataTable, string UserID)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 员工 where 用户编号=? and 有效='是'", this.Connection);
            // OleDb binds this value to the single ? mark by position, not by the name given here.
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
            return FillTable(dataTable, adapter);
        }
    }
}
