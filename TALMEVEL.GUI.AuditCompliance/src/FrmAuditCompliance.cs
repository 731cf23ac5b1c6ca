using System.Windows.Forms;

namespace TALMEVEL.GUI.AuditCompliance
{
    /// <summary>
    /// The archiving window clsMain keeps for CloseAuditCompliance; the two web dialogs
    /// (FrmAuditComplianceFolder, FrmAuditComplianceNew) are shown in its place.
    /// </summary>
    public class FrmAuditCompliance : Form
    {
    }
}
