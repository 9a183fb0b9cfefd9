/*
 * Holds an ID and Name pair; both start as empty strings.
 */
using System.Windows.Forms;
namespace MELNOZO.Common
{
    public class ClassWarehouse
    {
        public string ID;
        public string Name;
        public ClassWarehouse()
        {
            ID = "";
            Name = "";
        }
    }
}
