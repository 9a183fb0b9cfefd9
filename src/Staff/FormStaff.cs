/*
 * Staff version of the shared selection list: the names passed are 员工 and 姓名, and NewValue packs a
 * chosen ID and name into a ClassStaff.
 */
using MELNOZO.Common;

namespace MELNOZO.Staff
{
    /// <summary>
    /// 描    述：帐户的员工列表；以“选择”方式打开时，选中的员工经 Tag（ClassStaff）返回
    /// </summary>
    public class FormStaff : FormSelectList
    {
        public FormStaff(string paraOpenMode) : base(paraOpenMode, "员工", "姓名")
        {
            this.Name = "FormStaff";
        }

        protected override object NewValue(string id, string name)
        {
            ClassStaff tempStaff = new ClassStaff();
            tempStaff.ID = id;
            tempStaff.Name = name;
            return tempStaff;
        }
    }
}
