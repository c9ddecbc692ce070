/*
 * Copies stored settings into the form's controls, lets the user edit them, and writes them back
 * on Save. Load and Cancel both call LerCfg, so Cancel throws away unsaved edits by rereading the
 * stored values. Save writes each control back and then closes the form. Values come from two
 * stores: Configuracoes for the NF-e, homologation, message and Vinco options, and
 * JetLojaDAL.ParametrosSQL.Orcamento for the ORC import and export directories and the
 * archive-days count. The folder buttons only fill text boxes, so nothing is stored until Save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NtClass;
using NtClass.Code;
using NtClass.Forms;
using ntClass.Forms;

namespace FennoTra.Forms
{
    public partial class Parametros : ntFormBase
    {
        public Parametros()
        {
            InitializeComponent();
        }

        private void Parametros_Load(object sender, EventArgs e)
        {
            LerCfg();
        }

        /// <summary>
        /// Fills every control from the stored values. The read-only SQL box is display only: it
        /// shows the server followed by the database in parentheses, as "Servidor (BaseDados)".
        /// </summary>
        private void LerCfg()
        {
            txtSerieNFe.Text = Configuracoes.Serie.Valor.ToString();
            txtDiretorioXML.Text = Configuracoes.DiretorioXML.Valor;

            txtSerieHomologacao.Text = Configuracoes.HomologacaoSerie.Valor.ToString();
            txtNumeroHomologacao.Text = Configuracoes.HomologacaoNumero.Valor.ToString();

            txtInformacaoContribuinte.Text = Configuracoes.InformacaoAdicional.Valor;
            chkLogVinco.Checked = Configuracoes.Vinco_LOG;
            chkHomologacao.Checked = Configuracoes.Vinco_Homologacao.Valor;

            txtAliquotaCreditoSN.Text = Configuracoes.SimplesNacional_AliquotaCredito.Valor.ToString();
            txtMensagemCreditoSN.Text = Configuracoes.SimplesNacional_Mensagem.Valor;

            chkIpiCompoeBaseIcms.Checked = Configuracoes.IpiCompoeBaseIcms.Valor;
            txtMensagemIpiDevolvido.Text = Configuracoes.IpiDevolvido_Mensagem.Valor;

            chkExpect100Continue.Checked = Configuracoes.Expect100Continue.Valor;

            txtServidorSQL.Text = JetLojaDAL.JetLojaSQL.Servidor + " (" + JetLojaDAL.JetLojaSQL.Parconex.BaseDados + ")";

            // Only when the logged-in operator equals "N&T" do the Expect100Continue checkbox and
            // the inheritance button stay enabled. For other operators the checkbox keeps its
            // loaded value, so Save writes that value back unchanged.
            if (NtClass.Login.Operador != "N&T")
            {
                chkExpect100Continue.Enabled = false;
                cmdHeranca.Enabled = false;
            }

            txtDirImport.Text = JetLojaDAL.ParametrosSQL.Orcamento.DiretorioImportacao.Valor;
            txtDirExport.Text = JetLojaDAL.ParametrosSQL.Orcamento.DiretorioExportacao.Valor;
            txtDaysToDeadFile.Text = JetLojaDAL.ParametrosSQL.Orcamento.DaysToDead.Valor.ToString();
        }

        /// <summary>
        /// Reloads the stored values instead of closing, so the form stays open with its edits
        /// reverted.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            LerCfg();
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            Configuracoes.Serie.Valor = (int)txtSerieNFe.getValor();
            Configuracoes.DiretorioXML.Valor = txtDiretorioXML.Text;

            Configuracoes.HomologacaoSerie.Valor = (int)txtSerieHomologacao.getValor();
            Configuracoes.HomologacaoNumero.Valor = (int)txtNumeroHomologacao.getValor();

            Configuracoes.InformacaoAdicional.Valor = txtInformacaoContribuinte.Text;
            Configuracoes.Vinco_Homologacao.Valor = chkHomologacao.Checked;

            // Vinco.Start runs only when the log checkbox differs from the stored flag. If the
            // user saves with the flag unchanged, the call is skipped.
            if (Configuracoes.Vinco_LOG != chkLogVinco.Checked)
            {
                Configuracoes.Vinco_LOG = chkLogVinco.Checked;
                Vinco.Start();
            }

            Configuracoes.SimplesNacional_AliquotaCredito.Valor = txtAliquotaCreditoSN.getValor();
            Configuracoes.SimplesNacional_Mensagem.Valor = txtMensagemCreditoSN.Text;

            Configuracoes.IpiCompoeBaseIcms.Valor = chkIpiCompoeBaseIcms.Checked;
            Configuracoes.IpiDevolvido_Mensagem.Valor = txtMensagemIpiDevolvido.Text;

            Configuracoes.Expect100Continue.Valor = chkExpect100Continue.Checked;

            // Directory paths are trimmed before storing, so stray spaces typed around a path are
            // not saved.
            JetLojaDAL.ParametrosSQL.Orcamento.DiretorioImportacao.Valor = txtDirImport.Text.Trim();
            JetLojaDAL.ParametrosSQL.Orcamento.DiretorioExportacao.Valor = txtDirExport.Text.Trim();

            // If the text does not parse, the stored day count is left as it was. The Validating
            // handler usually rewrites bad text first, for example "abc" becomes "31".
            if (int.TryParse(txtDaysToDeadFile.Text, out int dtd))
                JetLojaDAL.ParametrosSQL.Orcamento.DaysToDead.Valor = dtd;

            Close();
        }

        private void cmdBuscaDiretorio_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
            {
                // Turns the chosen absolute path into one relative to the application base
                // directory. With base C:\App\, choosing C:\App\xml\out gives "xml/out", and
                // choosing C:\Data gives "../Data". The result is unescaped, so %20 becomes a
                // space, and its slashes become backslashes, giving "xml\out".
                Uri workingDirectoryUri = new Uri(AppDomain.CurrentDomain.BaseDirectory);
                Uri selectedPathUri = new Uri(folderBrowserDialog.SelectedPath);
                Uri selectedRelativeUri = workingDirectoryUri.MakeRelativeUri(selectedPathUri);
                string selectedRelativePath = Uri.UnescapeDataString(selectedRelativeUri.OriginalString).Replace("/", "\\");

                txtDiretorioXML.Text = selectedRelativePath;
            }
        }

        private void cmdBuscaDiretorioPDF_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
            {
            }
        }

        private void cmdHeranca_Click(object sender, EventArgs e)
        {
            Vinco.DefinirHeranca(true);
        }

        private void cmdStringConnection_Click(object sender, EventArgs e)
        {
            // Places the ODBC connection string on the clipboard; the read-only box shows only the
            // server and database.
            Util.CopyToClipboard(JetLojaDAL.JetLojaSQL.OdbcStringConnection());
        }

        private void cmdAtualizarCertificados_Click(object sender, EventArgs e)
        {
            // Shows a message box for either the success or the failure of the certificate chain
            // update.
            if (Vinco.AtualizarCadeiaCertificados())
                Message_Box.Aviso("Cadeia de Certificados atualizada corretamente", "Alerta");
            else
                Message_Box.Error("Falha ao atualizar Cadeia de Certificados", "Erro");
        }

        /// <summary>
        /// The dialog is rooted at My Computer and has no new-folder button. The chosen absolute
        /// path is kept as is, unlike the XML directory, which is made relative.
        /// </summary>
        private void cmdDiretorioImportacao_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.Description = "Selecione o diretório de importação";

            DialogResult res = dlg.ShowDialog(this);

            if (res == DialogResult.OK)
            {
                txtDirImport.Text = dlg.SelectedPath;
            }
        }

        private void cmdDiretorioExportacao_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.Description = "Selecione o diretório de exportação";

            DialogResult res = dlg.ShowDialog(this);

            if (res == DialogResult.OK)
            {
                txtDirExport.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Keeps the archive-days text within 1 to 9999. Non-numeric text becomes 31 and values
        /// below 1 become 1, each with a message. Values above 9999 are set to 9999 without a
        /// message. e.Cancel is never set, so focus can always leave the field.
        /// </summary>
        private void txtDaysToDeadFile_Validating(object sender, CancelEventArgs e)
        {
            if (!int.TryParse(txtDaysToDeadFile.Text, out var n))
            { 
                MessageBox.Show("Valor Inválido");
                txtDaysToDeadFile.Text = "31";
            }
            else if (n < 1)
            {
                MessageBox.Show("Valor Inválido");
                txtDaysToDeadFile.Text = "1";
            }
            else if (n > 9999)
            {
                txtDaysToDeadFile.Text = "9999";
            }
        }
    }
}
