/*
 * Merchandise version of the shared picker: it exposes the base picker's ID, name and name lookup
 * under merchandise names, and it overrides LoadList to filter the account's valid rows by two
 * LIKE patterns kept in fields. The filter setters only store values, so the list reflects them
 * the next time LoadList runs.
 */
using System.Data;
using MELNOZO.Common;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：选择商品的控件，输入商品名称或从列表中选择
    /// </summary>
    public class UserControlMerchandise : UserControlPicker
    {
        /// <summary>
        /// Both defaults are %, so until they are set every valid item with non-NULL values is
        /// listed.
        /// </summary>
        private string showCategory = "%";//显示的总类别，“全部”或“%”为所有
        private string showNotSaleState = "%";//显示的停售状态，“%”为所有

        public UserControlMerchandise() : base("商品", "商品")
        {
            this.Name = "UserControlMerchandise";
        }

        /// <summary>
        /// 读取帐户的有效商品（按显示的总类别与停售状态）
        /// </summary>
        protected override DataTable LoadList(string UserID)
        {
            // 全部 becomes %, which matches any non-NULL value, while another value such as 产品 has
            // no wildcard and matches only that exact text. Rows whose 总类别 or 停售 is NULL never
            // match LIKE, even with %.
            return ClassCommon.LoadList(null, "商品", "select 内码,商品 from 商品 where 用户编号=? and 有效='是' and 总类别 like ? and 停售 like ?", UserID, this.showCategory == "全部" ? "%" : this.showCategory, this.showNotSaleState);
        }

        /// <summary>
        /// 商品内码：设置时选中该商品；没有选中列表中的商品时为空串
        /// </summary>
        public string MerchandiseInnerID
        {
            get { return this.PickerInnerID; }
            set { this.PickerInnerID = value; }
        }

        /// <summary>
        /// 商品名称（编辑框中的文字）
        /// </summary>
        public string MerchandiseName
        {
            get { return this.PickerName; }
            set { this.PickerName = value; }
        }

        /// <summary>
        /// 显示的总类别（“产品”、“服务”；“全部”或“%”为所有），LoadData 时生效
        /// </summary>
        public string MerchandiseShowCategory
        {
            get { return this.showCategory; }
            set { this.showCategory = value; }
        }

        /// <summary>
        /// 显示的停售状态（“否”只显示在售的商品；“%”为所有），LoadData 时生效
        /// </summary>
        public string MerchandiseShowNotSaleState
        {
            get { return this.showNotSaleState; }
            set { this.showNotSaleState = value; }
        }

        /// <summary>
        /// 列表中是否有这个商品名称
        /// </summary>
        public bool ExistMerchandiseName(string name)
        {
            return this.ExistPickerName(name);
        }
    }
}
