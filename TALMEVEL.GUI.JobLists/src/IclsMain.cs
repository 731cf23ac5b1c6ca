using System.Windows.Forms;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.GUI.JobLists
{
    /// <summary>
    /// The job list window and the repairs its forms run on documents and folders in error.
    /// </summary>
    public interface IclsMain
    {
        FrmJobLists GetForm();
        bool JobListExport(DataGridView dGV);
        bool GetFXFolderSetToDB(Folder fol);
        bool GetFXDocSetToDB(Document doc);
        bool UploadLocalDocToFX(Document doc);
        bool DuplicateDocSaveBoth(Document doc);
    }
}
