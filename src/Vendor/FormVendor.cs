/*
 * Vendor version of the shared selection list: the base gets the open mode and 供货商 as both names,
 * and NewValue packs a chosen ID and name into a ClassVendor.
 */
using MELNOZO.Common;

namespace MELNOZO.Vendor
{
    /// <summary>
    /// 描    述：帐户的供货商列表；以“选择”方式打开时，选中的供货商经 Tag（ClassVendor）返回
    /// </summary>
    public class FormVendor : FormSelectList
    {
        public FormVendor(string paraOpenMode) : base(paraOpenMode, "供货商", "供货商")
        {
            this.Name = "FormVendor";
        }

        protected override object NewValue(string id, string name)
        {
            ClassVendor tempVendor = new ClassVendor();
            tempVendor.ID = id;
            tempVendor.Name = name;
            return tempVendor;
        }
    }
}
