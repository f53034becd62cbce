using System.Windows.Forms;

namespace DT_171H
{
    /// <summary>
    /// 密钥校验：本程序没有密钥，从不返回 Yes
    /// </summary>
    public partial class Form_sec_key : Form
    {
        public Form_sec_key(int keyType)
        {
            InitializeComponent();
        }
    }
}
