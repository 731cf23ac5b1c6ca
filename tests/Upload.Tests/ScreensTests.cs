using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using Xunit;

namespace Upload.Tests
{
    /// <summary>Drop zone, document search, document types, job lists and recycle bin as the tray menu opens them.</summary>
    [Collection("env")]
    public class ScreensTests
    {
        private readonly Env _env;

        public ScreensTests(Env env)
        {
            _env = env;
            env.Ui.Errors.Clear();
        }

        private bool Opened(string text) => SpinWait.SpinUntil(() => File.Exists(_env.OpenLog) && File.ReadAllText(_env.OpenLog).Contains(text), 10000);

        [Fact]
        public void DropZone_TakesDroppedFilesIntoTheWizard_AndSearches()
        {
            string file = _env.NewFile("dropped.txt");
            var dropZone = new TALMEVEL.GUI.Upload.DropZone.clsMain(_env.Worker);
            dropZone.ShowDropZone(true);
            var frm = Application.OpenForms.OfType<TALMEVEL.GUI.Upload.DropZone.FrmDropZone>().Single();
            var panel = Ui.Get<Panel>(frm, "panelDropZone");
            Assert.True(frm.Visible && panel.AllowDrop);

            _env.Ui.On("FrmUploadWizard", w => { Ui.Click(w, "btnUpload"); w.Close(); });
            Ui.Call(frm, "panelDropZone_DragDrop", panel, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(Ui.Pump(() => _env.Cloud("dropped.txt") != null && !Application.OpenForms.OfType<Form>().Any(f => f.Name == "FrmUploadWizard")));

            int found = -1;
            _env.Ui.On("FrmDocSearch", s =>
            {
                var grid = Ui.Get<DataGridView>(s, "dGVDocuments");
                Ui.Pump(() => grid.Rows.Count > 0, 30);
                found = grid.Rows.Count;
                s.Close();
            });
            var txt = Ui.Get<TextBox>(frm, "txtDocSearch");
            txt.Text = "dropped";
            Ui.Call(frm, "txtDocSearch_KeyPress", txt, new KeyPressEventArgs('\r'));
            dropZone.CloseDropZone();
            Ui.Pump(() => false, 1);
            Assert.Empty(_env.Ui.Errors);
            Assert.Equal(1, found);
        }

        [Fact]
        public void DocSearch_FindsInTheLocalDatabaseAndOnline_AndOpensTheResult()
        {
            string local = _env.Synced("findme.txt", "found");
            _env.Ui.On("FrmDocSearch", s =>
            {
                var grid = Ui.Get<DataGridView>(s, "dGVDocuments");
                // The window starts on the folders of the local database and searches the keywords.
                Assert.True(Ui.Pump(() => grid.Rows.Count == 1, 30));
                Assert.True(Ui.Get<RadioButton>(s, "rBtnOffline").Checked);
                Ui.Get<RadioButton>(s, "rBtnOnline").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells["colName"];
                Ui.Click(s, "btnShowDoc");
                s.Close();
            });
            new TALMEVEL.GUI.DocSearch.clsMain(_env.Worker).ShowDocSearch(true, "findme");
            Assert.Empty(_env.Ui.Errors);
            Assert.True(Opened(local));
        }

        [Fact]
        public void DocTypeManager_ListsAddsRenamesAndDeletesTypesAndAttributes()
        {
            FxListDocumentTypesResult.Item changed = null;
            _env.Ui.On("FrmDocTypeManager", m =>
            {
                var types = Ui.Get<ComboBox>(m, "cmbDocTypes");
                Assert.Contains(types.Items.Cast<FxListDocumentTypesResult.Item>(), t => t.Name == "Letter");
                Assert.True(Ui.Get<Button>(m, "btnChange").Enabled && Ui.Get<Button>(m, "btnDelete").Enabled);
                _env.Ui.On("FrmAddDocType", a =>
                {
                    Ui.Get<TextBox>(a, "txtDocTypeName").Text = "Contract";
                    foreach (string name in new[] { "Partner", "Draft" })
                    {
                        Ui.Get<TextBox>(a, "txtAttributeName").Text = name;
                        Ui.Click(a, "btnAdd");
                    }
                    var grid = Ui.Get<DataGridView>(a, "dGridViewAttributes");
                    DataGridViewRow draft = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colName"].Value == "Draft");
                    grid.CurrentCell = draft.Cells["colName"];
                    draft.Selected = true;
                    Ui.Click(a, "btnDelete");
                    Ui.Click(a, "btnSave");
                });
                Ui.Click(m, "btnAdd");
                Assert.Equal("Contract", ((FxListDocumentTypesResult.Item)types.SelectedItem).Name);
                _env.Ui.On("FrmEditDocType", e =>
                {
                    Ui.Get<TextBox>(e, "txtDocTypeNameNew").Text = "Contracts";
                    Ui.Click(e, "btnDocTypeRename");
                    var grid = Ui.Get<DataGridView>(e, "dGridViewAttributes");
                    grid.CurrentCell = grid.Rows[0].Cells["colName"];
                    grid.Rows[0].Selected = true;
                    Ui.Get<TextBox>(e, "txtAttributeNameNew").Text = "Customer";
                    Ui.Click(e, "btnAttributeRename");
                    Ui.Click(e, "btnClose");
                });
                Ui.Click(m, "btnChange");
                changed = _env.Api.DocType.ListAllDocsTypeIds().Items.Single(t => t.Name == "Contracts");
                Assert.Equal(new[] { "Customer" }, changed.Attributes.Select(x => x.Name));
                types.SelectedItem = types.Items.Cast<FxListDocumentTypesResult.Item>().Single(t => t.Name == "Contracts");
                Ui.Click(m, "btnDelete");
                Ui.Click(m, "btnClose");
            });
            new TALMEVEL.GUI.DocTypeManager.clsMain(_env.Worker).ShowDocTypeManager();
            Assert.Empty(_env.Ui.Errors);
            Assert.DoesNotContain(_env.Api.DocType.ListAllDocsTypeIds().Items, t => t.Id == changed.Id);
        }

        /// <summary>Gives the synced copy of name other content and marks it in error, as a conflict does.</summary>
        private string Conflict(string name)
        {
            string local = _env.Synced(name, "cloud");
            File.WriteAllText(local, "local");
            var db = _env.Worker.FoxWorkerGlobal.DB.Doc;
            TALMEVEL.SQL.DomainModel.Document doc = db.GetDocByFullname(local);
            doc.ErrorCode = 1;
            Assert.True(db.AddDocument(doc));
            return local;
        }

        private string CloudText(string name)
        {
            string file = Path.Combine(_env.Temp, Guid.NewGuid().ToString("N"));
            Assert.True(_env.Api.v2.Document.Download(_env.Cloud(name).Id, file, -1));
            return File.ReadAllText(file);
        }

        [Fact]
        public void JobLists_ShowSyncErrors_AndRepairKeepingCloudLocalOrBoth()
        {
            string cloud = Conflict("keepcloud.txt"), local = Conflict("keeplocal.txt"), both = Conflict("keepboth.txt");
            int listed = 0;
            _env.Ui.On("FrmJobLists", j =>
            {
                var grid = Ui.Get<DataGridView>(j, "dGVDocuments");
                listed = grid.Rows.Count;
                foreach (var repair in new[] { Tuple.Create(cloud, "rBtnHoldDALSAVEL"), Tuple.Create(local, "rBtnHoldLocal"), Tuple.Create(both, "rBtnHoldBoth") })
                {
                    foreach (DataGridViewRow row in grid.Rows)
                        row.Cells["colDocSelect"].Value = (string)row.Cells["colDocFullName"].Value == repair.Item1 ? "true" : "false";
                    _env.Ui.On("FrmDocRepair", d => { Ui.Get<RadioButton>(d, repair.Item2).Checked = true; Ui.Click(d, "btnOK"); });
                    Ui.Click(j, "btnDoError");
                }
                Assert.Equal(0, grid.Rows.Count);
                j.Close();
            });
            new TALMEVEL.GUI.JobLists.clsMain(_env.Worker).GetForm().ShowDialog();
            Assert.Empty(_env.Ui.Errors);
            Assert.Equal(3, listed);
            Assert.Equal("cloud", File.ReadAllText(cloud));
            Assert.Equal("local", CloudText("keeplocal.txt"));
            Assert.Equal("cloud", File.ReadAllText(both));
            Assert.Contains(_env.Api.ListAllDocs().Items, d => d.Name != "keepboth.txt" && d.Name.StartsWith("keepboth"));
        }

        [Fact]
        public void JobLists_ExportAndReset()
        {
            string local = Conflict("reset.txt"), export = Path.Combine(_env.Temp, "export.txt"), header = null;
            _env.Ui.On("FrmJobLists", j =>
            {
                var grid = Ui.Get<DataGridView>(j, "dGVDocuments");
                Assert.Equal(1, grid.Rows.Count);
                header = string.Concat(grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ";"));
                _env.Ui.FileDialog(export);
                Ui.Click(j, "btnExport");
                Ui.Click(j, "btnErrorReset");
                Assert.Equal(0, grid.Rows.Count);
                j.Close();
            });
            new TALMEVEL.GUI.JobLists.clsMain(_env.Worker).GetForm().ShowDialog();
            Assert.Empty(_env.Ui.Errors);
            Assert.Contains(local, File.ReadAllText(export));
            string[] lines = File.ReadAllLines(export);
            Assert.Equal(header, lines[0]);
            Assert.Equal(lines[0].Split(';').Length, lines[1].Split(';').Length);
            Assert.Equal(0, _env.Worker.FoxWorkerGlobal.DB.Doc.GetDocByFullname(local).ErrorCode);
        }

        [Fact]
        public void RecycleMenu_OpensTheTrashPageSignedIn()
        {
            new TALMEVEL.GUI.Recycle.clsMain(_env.Worker.FoxWorkerGlobal).ShowRecycle();
            Assert.True(Opened("/redirect?next=trash&t=" + _env.Api.Auth.Token));
        }
    }
}
