/*
 * Merchandise version of the shared selection list: the base gets the open mode and 商品 as both
 * names, and NewValue packs a chosen ID and name into a ClassMerchandise.
 */
using MELNOZO.Common;

namespace MELNOZO.Merchandise
{
    /// <summary>
    /// 描    述：帐户的商品列表；以“选择”方式打开时，选中的商品经 Tag（ClassMerchandise）返回
    /// </summary>
    public class FormMerchandise : FormSelectList
    {
        public FormMerchandise(string paraOpenMode) : base(paraOpenMode, "商品", "商品")
        {
            this.Name = "FormMerchandise";
        }

        protected override object NewValue(string id, string name)
        {
            ClassMerchandise tempMerchandise = new ClassMerchandise();
            tempMerchandise.ID = id;
            tempMerchandise.Name = name;
            return tempMerchandise;
        }
    }
}
