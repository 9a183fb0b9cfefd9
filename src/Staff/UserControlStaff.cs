/*
 * Staff version of the shared picker, built with 员工 and 姓名: the properties and ExistStaffName only
 * rename the base picker's ID, name and name lookup. It has no LoadList override, so the list
 * comes from the base class given those names.
 */
using MELNOZO.Common;

namespace MELNOZO.Staff
{
    /// <summary>
    /// 描    述：选择员工的控件，输入员工姓名或从列表中选择
    /// </summary>
    public class UserControlStaff : UserControlPicker
    {
        public UserControlStaff() : base("员工", "姓名")
        {
            this.Name = "UserControlStaff";
        }

        /// <summary>
        /// 员工内码：设置时选中该员工；没有选中列表中的员工时为空串
        /// </summary>
        public string StaffInnerID
        {
            get { return this.PickerInnerID; }
            set { this.PickerInnerID = value; }
        }

        /// <summary>
        /// 员工姓名（编辑框中的文字）
        /// </summary>
        public string StaffName
        {
            get { return this.PickerName; }
            set { this.PickerName = value; }
        }

        /// <summary>
        /// 列表中是否有这个员工姓名
        /// </summary>
        public bool ExistStaffName(string name)
        {
            return this.ExistPickerName(name);
        }
    }
}
