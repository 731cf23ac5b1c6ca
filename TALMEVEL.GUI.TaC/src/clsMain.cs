/*
 * Runs the terms dialog on its own thread and lets other code close it. ShowTaCAccept blocks until
 * the dialog ends and returns its result, or None if no result was ever set. The live form is kept
 * in a field that CloseTaCAccept reads from any thread.
 */
using System;
using System.Reflection;
using TALMEVEL.Localization;
using log4net;
using System.Threading;
using TALMEVEL.GUI.TaC;

namespace TALMEVEL.GUI.TaC
{
    public class clsMain : IclsMain
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private FrmTaCAccept _frmTaCAccept;
        /// <summary>
        /// Written by the dialog thread and read after Join, which orders the two accesses.
        /// </summary>
        private System.Windows.Forms.DialogResult result;

        public clsMain(TALMEVEL.CAPI.IclsMain foxAPI)
        {
            this._foxApi = foxAPI;
        }

        public System.Windows.Forms.DialogResult ShowTaCAccept()
        {
            result = System.Windows.Forms.DialogResult.None;
            try
            {
                if (_frmTaCAccept != null)
                {
                    // Any form still open from an earlier call is asked to close first; when
                    // BeginInvoke is used, this call does not wait for that form to close.
                    CloseTaCAccept();
                }

                Thread thread = new Thread(new ThreadStart(DoShowDialog));
                // WinForms dialogs and the WebBrowser control need a single-threaded apartment.
                // The UI culture is copied so the new thread uses the caller's culture.
                thread.SetApartmentState(ApartmentState.STA);
                thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                thread.Start();
                thread.Join();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return result;
        }

        private void DoShowDialog()
        {
            FrmTaCAccept frm = new FrmTaCAccept(_foxApi);
            _frmTaCAccept = frm;
            result = frm.ShowDialog();
            // Clears the field only if it still holds this form, so the reference to a newer form
            // is not wiped.
            Interlocked.CompareExchange(ref _frmTaCAccept, null, frm);
            frm.Dispose();
        }

        public void CloseTaCAccept()
        {
            log.Info("CloseDocSearch");
            FrmTaCAccept frm = _frmTaCAccept;
            if (frm != null)
            {
                // When called from another thread, Close is queued on the form's thread with
                // BeginInvoke, and this method returns at once.
                if (frm.InvokeRequired)
                {
                    frm.BeginInvoke(new Action(frm.Close));
                }
                else
                {
                    frm.Close();
                }
            }
        }
    }
}
