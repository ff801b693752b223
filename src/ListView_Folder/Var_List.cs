/*
 * Plain data holder: six string properties with no logic or validation, each null until a caller
 * assigns it.
 */
namespace XTxT.ListView_Folder
{
    public class Var_List
    {
        public string Name_Model_PD { get; set; }
        public string With_PD { get; set; }
        public string Car_Ori_PD { get; set; }
        public string Car_Modi_PD { get; set; }
        public string Info { get; set; }
        public string Info_P { get; set; }
    }
}
