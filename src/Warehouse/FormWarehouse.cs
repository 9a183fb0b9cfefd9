/*
 * Shop version of the shared selection list: the base gets the open mode and 店铺 as both names, and
 * NewValue packs a chosen ID and name into a ClassWarehouse.
 */
using MELNOZO.Common;

namespace MELNOZO.Warehouse
{
    /// <summary>
    /// 描    述：帐户的店铺列表；以“选择”方式打开时，选中的店铺经 Tag（ClassWarehouse）返回
    /// </summary>
    public class FormWarehouse : FormSelectList
    {
        public FormWarehouse(string paraOpenMode) : base(paraOpenMode, "店铺", "店铺")
        {
            this.Name = "FormWarehouse";
        }

        protected override object NewValue(string id, string name)
        {
            ClassWarehouse tempWarehouse = new ClassWarehouse();
            tempWarehouse.ID = id;
            tempWarehouse.Name = name;
            return tempWarehouse;
        }
    }
}
