/*
 * Dialog that chooses a path for saving a memory image. It starts from the given file name and can
 * browse with a save dialog that offers only .emi in installer mode, or .emi and .cmi otherwise.
 * The path is shown read-only with a note chosen by its extension. OK hands back FileName with
 * DialogResult OK, and Cancel clears FileName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ProgramatorLX.Konfiguracja;
using System.Resources;

namespace ProgramatorLX.Forms
{
    public partial class frmSaveFile : Form
    {
        public string FileName { get; set; }

        private AppSettings _appSettings;

        private bool isInstallerViewModel;

        private ComponentResourceManager resManager;

        public frmSaveFile(AppSettings _appSettings, bool isInstallerViewModel, string fileName)
            : base()
        {
            InitializeComponent();
            this._appSettings = _appSettings;
            this.isInstallerViewModel = isInstallerViewModel;
            this.FileName = fileName;
            this.resManager = new ComponentResourceManager(this.GetType());
            this.ChangeFileName();
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // Falls back to the C drive root when LastUsedPath is null or only whitespace; the
            // chosen path is not written back to the settings here.
            sfd.InitialDirectory = (_appSettings.LastUsedPath != null && _appSettings.LastUsedPath.Trim().Length>0) ? _appSettings.LastUsedPath : "c:\\";

            if (isInstallerViewModel)
            {
                sfd.Filter = "Encrypted Memory Image (*.emi)|*.emi";
            }
            else
            {
                sfd.Filter = "Encrypted Memory Image (*.emi)|*.emi|Configuration Memory Image (*.cmi)|*.cmi";
            }


            // Cancelling the browse dialog keeps the previous file name.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                this.FileName = sfd.FileName;

                this.ChangeFileName();

            }
            btnOk.Focus();
        }

        private void ChangeFileName()
        {
            this.ChangeNotes(this.FileName);
            txtPath.Text = this.FileName;
        }

        /// <summary>
        /// fileName must be non-null. The test is case-sensitive and covers only ".emi", so any
        /// other name, including ".EMI", gets the red cmi note.
        /// </summary>
        private void ChangeNotes(String fileName)
        {
            if (fileName.EndsWith(".emi"))
            {
                informationLabel.Text = resManager.GetString("emiNote");
                informationLabel.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                informationLabel.Text = resManager.GetString("cmiNote");
                informationLabel.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty path keeps the dialog open.
            if (txtPath.Text == string.Empty)
                return;

            this.Close();
            this.FileName = txtPath.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FileName is cleared so the caller gets an empty name after a cancel.
            this.Close();
            this.FileName = String.Empty;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
