/*
 * Event handlers of the invoice editor form, all working on the shared invoice object nfeAtual.
 * They run the homologation, issuing and status-check steps behind a wait window and keep each
 * series and number pair unique through daoVendas. They also copy the invoice's files to a folder
 * per series and number, and open lookup dialogs that write operation, seller, intermediary and
 * quote data straight into nfeAtual. The homologation and issuing handlers run VerificarNFe first
 * and end with Atualizar, and a PDF path returned by a run is opened with the shell, usually
 * followed by closing the form.
 */
using Boleto2Net;
using JetLojaDAL;
using JetLojaDAL.DAL;
using JetLojaDAL.Forms;
using JetLojaDAL.Orcamento;
using FennoTra.Class;
using NtClass;
using NtClass.Code;
using NtClass.Controls;
using NtClass.Forms;
using NtClass.Properties;
using ntClass.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace FennoTra.Forms
{
    public partial class EditorNFe : NtClass.Forms.ntFormBase
    {
        private void cmdHomologar_Click(object sender, EventArgs e)
        {
            // Disabled while checking and issuing so a second click cannot start another run.
            // Every exit path turns it back on, or sets it from the note's status once it ran.
            cmdHomologar.Enabled = false;
            // VerificarNFe gates the run; when it fails, nothing is sent and the button is turned
            // back on.
            if (!VerificarNFe())
            {
                cmdHomologar.Enabled = true;
                return;
            }
            // HomologarNFe fills this through the out parameter inside the lambda, so the checks
            // below depend on whether a path came back, not on the returned bool.
            string pdf = "";
            if (!WaitWindow.WaitProcess<bool>(() => nfeAtual.HomologarNFe(out pdf), "Emitindo NFe em Homologação"))
                Message_Box.Error("Falha ao homologar esta nota", "Erro", false);
            else
                Message_Box.Aviso("NFe homologada com sucesso", "Alerta");
            // A returned PDF is opened even when the call reported failure. The form closes only
            // while the homologation setting is on, either after showing the PDF or when the batch
            // was received without one.
            if (!String.IsNullOrWhiteSpace(pdf))
            {
                Process.Start(pdf);
                if (Configuracoes.Vinco_Homologacao.Valor)
                    this.Close();
            }
            else if (nfeAtual.Status.LoteRecebido)
                if (Configuracoes.Vinco_Homologacao.Valor)
                    Close();

            // Runs on every path past the check, including after Close has been called above.
            Atualizar();
        }

        private void cmdEmitir_Click(object sender, EventArgs e)
        {
            // Disabled for the run, as in cmdHomologar_Click; only a failed check turns it back on
            // here.
            cmdEmitir.Enabled = false;
            if (!VerificarNFe())
            {
                cmdEmitir.Enabled = true;
                return;

            }
            try
            {
                string pdf = "";
                // On success this shows a NoWait notice instead of a modal message box.
                if (!WaitWindow.WaitProcess<bool>(() => nfeAtual.EmitirNFe(out pdf), "Aguarde... Emitindo NFe"))
                    Message_Box.Error("Falha na emissão da nota", "Erro", false);
                else
                    WaitWindow.NoWait("NFe emitida com sucesso", 10);

                // Unlike homologation, the form closes regardless of the homologation setting once
                // a PDF came back or the batch was received.
                if (!String.IsNullOrWhiteSpace(pdf))
                {
                    Process.Start(pdf);
                    this.Close();
                }
                else if (nfeAtual.Status.LoteRecebido)
                    Close();

            }
            catch (Exception)
            {

                // The exception goes on to the caller after the finally block has refreshed the
                // form.
                throw;
            }
            finally { Atualizar(); }
        }

        private void txtSerie_Validated(object sender, EventArgs e)
        {
            int numeroNFe = 0;
            // The "0" prefix lets an empty box parse: "" becomes "0", and " 15 " trims to "15",
            // then "015", which parses to 15.
            if (int.TryParse("0" + txtNumero.Text.Trim(), out numeroNFe))
                if (!daoVendas.NotaJaExiste(nfeAtual.Modelo, txtSerie.Text, numeroNFe))
                {
                    int serie = 0;
                    if (int.TryParse(txtSerie.Text, out serie))
                    {
                        // Reached only when the model, series and number are free and the series
                        // text is an integer; the series is stored and the error below is skipped.
                        nfeAtual.Serie.Value = serie;
                        return;
                    }
                }
            // Reached when the number does not parse, the pair is taken or the series is not an
            // integer; the box goes back to the stored series.
            Message_Box.Error("Número de Nota e Série já existe", "Erro", false);
            txtSerie.Text = nfeAtual.Serie.Value.ToString();
            txtSerie.Focus();
        }

        private void txtNumero_Validated(object sender, EventArgs e)
        {
            int numeroNFe = 0;
            int ultimoNumero = 0;
            // TextAnterior holds the box's text from before this edit; a failed parse leaves
            // ultimoNumero at 0.
            int.TryParse("0" + txtNumero.TextAnterior.Trim(), out ultimoNumero);

            // An unchanged number skips both the duplicate check and the save. A number that does
            // not parse goes to the error below, like a number already in use.
            bool numeroValido = int.TryParse("0" + txtNumero.Text.Trim(), out numeroNFe);
            if (numeroValido)
                if (numeroNFe == ultimoNumero)
                    return;
            // Same uniqueness check as txtSerie_Validated, using the series text currently in
            // txtSerie.
            if (numeroValido && !daoVendas.NotaJaExiste(nfeAtual.Modelo, txtSerie.Text, numeroNFe))
            {
                int serie = 0;
                if (int.TryParse(txtSerie.Text, out serie))
                {
                    // A free number is saved at once through the save button's handler, passing
                    // this event's arguments; nothing here writes the number into nfeAtual before
                    // that save.
                    cmdSalvar_Click(sender, e);
                    return;
                }
            }
            Message_Box.Error("Número de Nota e Série já existe", "Erro", false);
            // Goes back to the number held before this edit, in the box and in the invoice.
            txtNumero.Text = txtNumero.TextAnterior;
            nfeAtual.Numero.Value = ultimoNumero;
            txtNumero.Focus();
        }

        private void txtEmitenteCNPJ_Validated(object sender, EventArgs e)
        {
            // Replaces whatever was typed with the CNPJ held by the invoice's issuer, so the box
            // shows the stored value after it is left.
            txtEmitenteCNPJ.Text = nfeAtual.Emitente.Cnpj.Value;
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            frmImport form = new frmImport(nfeAtual);
            form.ShowDialog();
            // A null ItemImport means the dialog closed without importing, so the recipient box
            // and the grid stay as they were.
            if (form.ItemImport == null)
                return;
            // The import may have set the recipient; the mask is set before the text so the value
            // is formatted by the matching CPF or CNPJ mask.
            if (!String.IsNullOrWhiteSpace(nfeAtual.Destinatario.CpfCnpj.Value))
            {
                txtDestCpfCnpj.Mask = nfeAtual.Destinatario.CpfCnpj.Mascara;
                txtDestCpfCnpj.Text = nfeAtual.Destinatario.CpfCnpj.Value;
            }

            grdProdutos.Refresh();
            grdProdutos.AutoResizeColumns();

        }

        private void tabDetalhes_Enter(object sender, EventArgs e)
        {
            // Errors are recomputed on entering the details tab only in edit mode.
            if (EditMode)
                nfeAtual.Erros.VerificarNFe();
        }

        private void tabNotasRef_Enter(object sender, System.EventArgs e)
        {

            grdNotaRef.Refresh();
        }

        private void cmdArquivos_Click(object sender, EventArgs e)
        {
            // An empty access key means the note was never issued, so there are no files to
            // collect.
            if (String.IsNullOrWhiteSpace(nfeAtual.ChaveAcesso.Value))
            {
                Message_Box.Aviso("Essa NFe ainda não foi emitida", "Aviso");
                return;
            }

            // One target folder per series and number, e.g. series 1 and number 250 give
            // C:\NtDir\Nfe\Serie_1\Numero_250\, with each backslash turned into the platform
            // separator.
            var caminho = ("C:\\NtDir\\Nfe\\Serie_" + nfeAtual.Serie.Value.ToString() + "\\Numero_" + nfeAtual.Numero.Value.ToString() + "\\").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (!System.IO.Directory.Exists(caminho))
                System.IO.Directory.CreateDirectory(caminho);

            string diretorio;
            // Source folder: a fixed homologation folder while the homologation setting is on,
            // otherwise the configured XML directory.
            if (Configuracoes.Vinco_Homologacao.Valor)
            {
                diretorio = "C:\\NtDir\\NFe_Homologacao\\".Replace('\\', System.IO.Path.DirectorySeparatorChar);

            }
            else
            {
                diretorio = Configuracoes.DiretorioXML.Valor;
            }

            // Matches every file whose name contains the access key, searching all subfolders of
            // the source folder.
            var arquivos = System.IO.Directory.EnumerateFiles(diretorio, "*" + nfeAtual.ChaveAcesso.Value + "*.*", System.IO.SearchOption.AllDirectories);
            foreach (var item in arquivos)
            {
                var nomeArquivo = System.IO.Path.GetFileName(item);
                try
                {
                    // Overwrite is on, so a repeated click refreshes the copies; a file that fails
                    // to copy is logged and the loop goes on with the rest.
                    System.IO.File.Copy(item, caminho + nomeArquivo, true);
                }
                catch (Exception ex)
                {
                    Login.Log(ex.ToString(), "cmdArquivos_Click");
                }
            }
            Util.Abrir(caminho);
        }

        private void cmdBuscaOperacaoFiscal_Click(object sender, EventArgs e)
        {
            // The lookup needs the recipient's state; without it the user is taken to the
            // recipient address tab and the dialog is not opened.
            if (String.IsNullOrWhiteSpace(nfeAtual.Destinatario.Endereco.UF.Value))
            {
                Message_Box.Aviso("Preencher o endereço do Destinatário primeiro", "Alerta");
                abas.SelectedTab = tabPage3;
                ntFrame2.SelectedTab = tabPage10;
                ucEnderecoDestinatario.Focus();
                return;
            }



            // Type, destination and purpose are cast to int and passed as the dialog's filter
            // values.
            BuscaOperacoesFiscais form = new BuscaOperacoesFiscais((int)nfeAtual.Tipo.Value, (int)nfeAtual.DestinoOperacao.Value, (int)nfeAtual.Finalidade.Value);
            form.ShowDialog();
            if (form.operacaoFiscal == null)
                return;
            // Picking the operation already set changes nothing and skips the refill below.
            if (nfeAtual.autoPreenchimento.OperacaoFiscal != null)
                if (nfeAtual.autoPreenchimento.OperacaoFiscal.id_OperacaoFiscal == form.operacaoFiscal.id_OperacaoFiscal)
                    return;
            nfeAtual.autoPreenchimento.OperacaoFiscal = form.operacaoFiscal;
            txtOperacaoFiscal.Text = nfeAtual.autoPreenchimento.OperacaoFiscal.OperacaoFiscal;
            bool apagarItens = false;
            // The user is asked only when items exist; the answer tells Atualizar whether items
            // already entered are changed.
            if (nfeAtual.Itens.Count != 0)
                apagarItens = Message_Box.SN("Deseja alterar os itens já lançados", "Responda", System.Windows.Forms.MessageBoxDefaultButton.Button1);
            nfeAtual.autoPreenchimento.Atualizar(apagarItens);
            grdProdutos.Refresh();

            cmdAddItem.Select();

        }

        private void cmdVerificarStatus_Click(object sender, EventArgs e)
        {
            // The invoice is saved before the query; if that save fails, no status check is made.
            if (!FennoTra.Class.DAL.daoVendas.salvarNFeSQL(nfeAtual))
                return;
            try
            {
                string pdf = "";
                // On failure the method returns early, and the finally block still refreshes the
                // form.
                if (!WaitWindow.WaitProcess<bool>(() => Vinco.VerificarStatus_NFeEmitida(nfeAtual, out pdf, true), "Aguarde... Verificando emissão da NFe"))
                {
                    Message_Box.Error("Falha na verificação da nota", "Erro", false);
                    return;
                }
                else
                    WaitWindow.NoWait("NFe verificada com sucesso \n\n Status: NF-e " + nfeAtual.StatusToString(), 10);
                // Saved again so the status the query brought back is stored.
                FennoTra.Class.DAL.daoVendas.salvarNFeSQL(nfeAtual);
                // A cancellation id means a cancellation is on record; it is stored with its
                // reason, protocol and event XML.
                if (nfeAtual.Cancelamento != null && !String.IsNullOrWhiteSpace(nfeAtual.Cancelamento.IdCancelamento.Value))
                    FennoTra.Class.DAL.daoVendas.cancelarNFe(nfeAtual.ID.Value, nfeAtual.Cancelamento.Justificativa.Value, nfeAtual.Cancelamento.IdCancelamento.Value, nfeAtual.Cancelamento.Protocolo.Value, nfeAtual.Cancelamento.XmlEvento.Value);
                // An issued note with a PDF opens it and closes; a cancelled or voided note first
                // collects its files into the local folder, then closes.
                if (nfeAtual.Status.Emitida && !String.IsNullOrWhiteSpace(pdf))
                {
                    Process.Start(pdf);
                    this.Close();
                }
                else if (nfeAtual.Status.Cancelada || nfeAtual.Status.Inutilizada)
                {
                    cmdArquivos_Click(sender, e);
                    Close();
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally { Atualizar(); }
        }

        private void txtChaveNFe_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtChaveNFe.Text))
                return;
            try
            {

                // Copies the key, then opens two web pages one second apart, the second being the
                // national NF-e portal's lookup with the key in its query. Any exception here is
                // ignored.
                Util.CopyToClipboard(txtChaveNFe.Text);
                WaitWindow.NoWait("Chave copiada", 5);
                Util.Abrir("https://vincodfe.vinco.com.br/");
                System.Threading.Thread.Sleep(1000);
                Util.Abrir("https://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=resumo&nfe=" + txtChaveNFe.Text);
            }
            catch (Exception)
            {

            }

        }

        private void txtChaveNFe_Enter(object sender, EventArgs e)
        {
            // Keeps the key box enabled and editable whenever focus enters it, so it can be
            // clicked and selected.
            txtChaveNFe.Enabled = true;
            txtChaveNFe.ReadOnly = false;
        }

        private void txtChaveNFe_EnabledChanged(object sender, EventArgs e)
        {
            // Setting Enabled to true here raises this event again only when the value actually
            // changed, so it stops after one extra pass.
            txtChaveNFe.Enabled = true;
            txtChaveNFe.ReadOnly = false;
        }

        private void txtCodVendedor_Validated(object sender, EventArgs e)
        {
            // preencherVendedor resolves the typed code into nfeAtual; on a miss, focus returns
            // and the text is selected for retyping.
            if (!FennoTra.Class.DAL.daoVendas.preencherVendedor(nfeAtual))
            {
                MessageBox.Show("Código de vendedor não encontrado", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtCodVendedor.Focus();
                txtCodVendedor.SelectAll();
            }
        }

        private void txtCodVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            // F11 opens the seller search, where a code of 0 means nothing was picked. The code is
            // written with at least two digits, e.g. 7 becomes 07, and moving focus on then raises
            // Validated and the lookup.
            if (e.KeyCode == Keys.F11)
            {
                BuscaVendedor form = new BuscaVendedor();
                form.ShowDialog();
                if (form.codigo != 0)
                {
                    int codigo = form.codigo;
                    txtCodVendedor.Text = codigo.ToString("00");
                    SelectNextControl(txtCodVendedor, true, true, true, true);
                }
                form.Dispose();
            }
        }

        private void cmdOrcamento_Click(object sender, EventArgs e)
        {
            TelaOrcamento form = new TelaOrcamento(nfeAtual.orc);
            form.ShowDialog();
            // ImportarOrcamento runs only when the quote screen set Emitir.
            if (!form.Emitir)
                return;
            nfeAtual.ImportarOrcamento();
            if (!String.IsNullOrWhiteSpace(nfeAtual.Destinatario.CpfCnpj.Value))
            {
                txtDestCpfCnpj.Mask = nfeAtual.Destinatario.CpfCnpj.Mascara;
                txtDestCpfCnpj.Text = nfeAtual.Destinatario.CpfCnpj.Value;
            }
        }

        private void abas_Selected(object sender, TabControlEventArgs e)
        {
            // The automatic information text is refreshed on every tab change.
            txtInformacaoContribuinteAUTO.Text = nfeAtual.Informacoes.InformacaoAutomatica;
        }

        private void cmbTipoDocumento_SelectedValueChanged(object sender, EventArgs e)
        {
            // For incoming documents, the recipient label and tab read Remetente.
            if (cmbTipoDocumento.Text == "Entrada")
            {
                lblDestinatario.Text = "Remetente";
                tabPage3.Text = "Remetente";
            }
            else
            {
                lblDestinatario.Text = "Destinatário";
                tabPage3.Text = "Destinatário";
            }
        }

        private void txtIdIntermediador_Validated(object sender, EventArgs e)
        {
            // A non-zero id with no name did not resolve to a registered intermediary, so it is
            // reset to 0.
            if (nfeAtual.Intermediador.Id_Intermediador.Value != 0 && String.IsNullOrWhiteSpace(nfeAtual.Intermediador.Nome_Intermediador.Value))
            {
                Message_Box.Error("Intermediador não cadastrado", "Erro", false);
                nfeAtual.Intermediador.Id_Intermediador.Value = 0;
                txtIdIntermediador.Focus();
                txtIdIntermediador.SelectAll();
            }
        }

        private void txtIdIntermediador_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Shortcuts are off while the search opens, so the right click does not also bring
                // up the box's context menu.
                txtIdIntermediador.ShortcutsEnabled = false;
                txtIdIntermediador.Focus();
                txtIdIntermediador_KeyDown(sender, new KeyEventArgs(Keys.F11));
                txtIdIntermediador.ShortcutsEnabled = true;
            }
        }

        private void txtIdIntermediador_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                // Handled keeps the F11 key from being processed further by the box.
                e.Handled = true;
                Cad_Intermediador form = new Cad_Intermediador();
                form.ShowDialog();
                if (form.intermediador != null)
                    nfeAtual.Intermediador.Id_Intermediador.Value = form.intermediador.Id_Intermed;
                form.Dispose();
            }
        }

        private void EditorNFe_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the quote data held by the invoice when the form closes.
            nfeAtual.orc.Clear();
        }

        private void grdNotaRef_DoubleClick(object sender, EventArgs e)
        {
            if (grdNotaRef.SelectedRows.Count == 0)
                return;
            // The first selected row's bound item is cast to nfeNotaRef; only a row with a key
            // copies it and opens the portal lookup.
            nfeNotaRef notaRef = (nfeNotaRef)grdNotaRef.SelectedRows[0].DataBoundItem;
            if (!String.IsNullOrWhiteSpace(notaRef.ChaveNFe.Value))
            {
                Util.CopyToClipboard(notaRef.ChaveNFe.Value);
                WaitWindow.NoWait("Chave copiada", 5);
                Util.Abrir("https://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=resumo&nfe=" + notaRef.ChaveNFe.Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only on an explicit
            // Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
