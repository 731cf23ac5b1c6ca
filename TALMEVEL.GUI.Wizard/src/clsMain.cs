using System;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.GUI.Wizard
{
    public interface IclsMain
    {
        CAPI.IclsMain FoxApi { get; }
        clsSelectivSyncFolder FoxSelSyncFol { get; }
        bool CreateDB(IUnitOfWork uow);
        bool InitializeDB(IUnitOfWork uow);
        DialogResult ShowWizard();
    }

    /// <summary>
    /// First-run setup: login, root folder, selective sync and the new database.
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly bool _portable;

        public clsMain(CAPI.IclsMain foxApi, bool portable)
        {
            FoxApi = foxApi;
            _portable = portable;
            FoxSelSyncFol = new clsSelectivSyncFolder(foxApi);
        }

        public CAPI.IclsMain FoxApi { get; }

        public clsSelectivSyncFolder FoxSelSyncFol { get; }

        /// <summary>
        /// OK when the setup finished; Cancel or Abort (database not created) otherwise.
        /// </summary>
        public DialogResult ShowWizard()
        {
            using (FrmMain frmMain = new FrmMain(this, _portable))
            {
                return frmMain.ShowDialog();
            }
        }

        /// <summary>
        /// Creates the tables of the new database at the current version.
        /// </summary>
        public bool CreateDB(IUnitOfWork uow)
        {
            return uow.CreateDB();
        }

        /// <summary>
        /// Stores the user who logged in, the password encrypted as the login (029) reads it.
        /// </summary>
        public bool InitializeDB(IUnitOfWork uow)
        {
            User user = new User();
            user.Id = Guid.NewGuid();
            user.Created = DateTime.UtcNow;
            user.LastChanged = user.Created;
            user.Name = dalsavelCredentials.Username;
            user.Password = Helpers.Encrypt(Helpers.ConvertToUnSecureString(dalsavelCredentials.Password));
            uow.Users.Add(user);
            uow.Commit();
            return true;
        }
    }
}
