/*
 * Customer picker: the shared picker bound to the 客户 table, with its own names for the ID and name
 * properties.
 */
using MELNOZO.Common;

namespace MELNOZO.Customer
{
    /// <summary>
    /// 描    述：选择客户的控件，输入客户名称或从列表中选择
    /// </summary>
    public class UserControlCustomer : UserControlPicker
    {
        /// <summary>
        /// The table and its name column are both named 客户.
        /// </summary>
        public UserControlCustomer() : base("客户", "客户")
        {
            this.Name = "UserControlCustomer";
        }

        /// <summary>
        /// 客户内码：设置时选中该客户；没有选中列表中的客户时为空串
        /// </summary>
        public string CustomerInnerID
        {
            get { return this.PickerInnerID; }
            set { this.PickerInnerID = value; }
        }

        /// <summary>
        /// 客户名称（编辑框中的文字）
        /// </summary>
        public string CustomerName
        {
            get { return this.PickerName; }
            set { this.PickerName = value; }
        }
    }
}
