using System;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Asks for the name of a new group, or a new name for an existing one.
    /// </summary>
    public partial class FrmGroupAdd : Form
    {
        public FrmGroupAdd(string currentName)
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            txtGroupName.Text = currentName;
        }

        public string GroupName
        {
            get { return txtGroupName.Text.Trim(); }
        }

        private void FrmGroupAdd_Load(object sender, EventArgs e)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddText");
            lblGroupName.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddBtnLblGroupName");
            btnOk.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddBtnOk");
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddBtnCancel");
        }
    }
}
