using System.Windows.Forms;

namespace DT_171H
{
    public partial class FormCalibrate : Form
    {
        public FormCalibrate()
        {
            InitializeComponent();
        }
    }
}
