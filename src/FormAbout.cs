/*
 * About dialog whose version label is filled at construction from Application.ProductVersion.
 */
using System;
using System.Windows.Forms;

namespace DT_171H
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            label_version.Text = "Version " + Application.ProductVersion;
        }
    }
}
