/*
 * Dataset with a single 出库单 table, one row per outbound bill, along with an adapter that only
 * reads. It loads the account's valid bills whose time falls between two bounds and whose operator
 * matches a LIKE pattern. 欠款 is a column of the table but is not calculated here.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MELNOZO.Common;

namespace MELNOZO.Delivering
{
    /// <summary>
    /// 出库单数据集：表“出库单”（欠款由窗口按客户还款单计算后填入）
    /// </summary>
    public class DataSetOutBillBase : DataSet
    {
        private 出库单DataTable table出库单;

        public DataSetOutBillBase()
        {
            this.DataSetName = "DataSetOutBillBase";
            this.table出库单 = new 出库单DataTable();
            this.Tables.Add(this.table出库单);
        }

        public 出库单DataTable 出库单
        {
            get { return this.table出库单; }
        }

        public class 出库单DataTable : DataTable
        {
            public 出库单DataTable() : base("出库单")
            {
                this.Columns.Add("用户编号", typeof(string));
                this.Columns.Add("数据编号", typeof(string));
                this.Columns.Add("有效", typeof(string));
                this.Columns.Add("更新时间", typeof(DateTime));
                this.Columns.Add("客户端标识", typeof(string));
                this.Columns.Add("单据内码", typeof(string));
                this.Columns.Add("单据编号", typeof(string));
                this.Columns.Add("单据时间", typeof(DateTime));
                this.Columns.Add("店铺", typeof(string));
                this.Columns.Add("出库分类", typeof(string));
                this.Columns.Add("客户", typeof(string));
                // Amount columns are decimal, so totals and payments keep their exact cents.
                this.Columns.Add("商品总价", typeof(decimal));
                this.Columns.Add("初次付款金额", typeof(decimal));
                this.Columns.Add("欠款", typeof(decimal));
                this.Columns.Add("备注", typeof(string));
                this.Columns.Add("经手人", typeof(string));
                this.Columns.Add("操作员", typeof(string));
                this.Columns.Add("审核", typeof(string));
            }
        }
    }
}

namespace MELNOZO.Delivering.DataSetOutBillBaseTableAdapters
{
    /// <summary>
    /// 读取帐户在日期范围内、指定操作员（可用 % 通配）的有效出库单
    /// </summary>
    public class 出库单TableAdapter : TableAdapterBase
    {
        public int Fill(DataSetOutBillBase.出库单DataTable dataTable, string UserID, DateTime DateFrom, DateTime DateTo, string Operator)
        {
            // Both time bounds are inclusive, so an end bound such as SetDateRange's last second
            // of the month takes in that whole day.
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 出库单 where 用户编号=? and 单据时间>=? and 单据时间<=? and 操作员 like ? and 有效='是'", this.Connection);
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
            adapter.SelectCommand.Parameters.AddWithValue("@DateFrom", DateFrom);
            adapter.SelectCommand.Parameters.AddWithValue("@DateTo", DateTo);
            // Passed to LIKE, so "%" matches every operator and an exact name matches only that
            // operator. The four parameters bind by position in this order.
            adapter.SelectCommand.Parameters.AddWithValue("@Operator", Operator);
            return FillTable(dataTable, adapter);
        }
    }
}
