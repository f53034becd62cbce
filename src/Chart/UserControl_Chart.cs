/*
 * Designer-built Windows Forms user control that carries a public isChecked flag for its owner to
 * set.
 */
using System.Windows.Forms;

namespace DT_171H.Chart
{
    /// <summary>
    /// 温湿度曲线图
    /// </summary>
    public partial class UserControl_Chart : UserControl
    {
        public bool isChecked { get; set; }

        public UserControl_Chart()
        {
            InitializeComponent();
        }
    }
}
