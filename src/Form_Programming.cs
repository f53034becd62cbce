using System.Windows.Forms;

namespace DT_171H
{
    public partial class Form_Programming : Form
    {
        public Form_Programming(System.IntPtr handle)
        {
            InitializeComponent();
        }
    }
}
