/*
 * Vendor version of the shared picker, built with 供货商 for both names: the properties and
 * ExistVendorName only rename the base picker's ID, name and name lookup. It has no LoadList
 * override, so the list comes from the base class given those names.
 */
using MELNOZO.Common;

namespace MELNOZO.Vendor
{
    /// <summary>
    /// 描    述：选择供货商的控件，输入供货商或从列表中选择
    /// </summary>
    public class UserControlVendor : UserControlPicker
    {
        public UserControlVendor() : base("供货商", "供货商")
        {
            this.Name = "UserControlVendor";
        }

        /// <summary>
        /// 供货商内码：设置时选中该供货商；没有选中列表中的供货商时为空串
        /// </summary>
        public string VendorInnerID
        {
            get { return this.PickerInnerID; }
            set { this.PickerInnerID = value; }
        }

        /// <summary>
        /// 供货商（编辑框中的文字）
        /// </summary>
        public string VendorName
        {
            get { return this.PickerName; }
            set { this.PickerName = value; }
        }

        /// <summary>
        /// 列表中是否有这个供货商
        /// </summary>
        public bool ExistVendorName(string name)
        {
            return this.ExistPickerName(name);
        }
    }
}
