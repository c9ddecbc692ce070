/*
 * Lists NF-e records in a read-only grid and runs the actions on them: new, edit, duplicate,
 * inutilizar and delete. Atualizar reloads listaFiltrada from daoVendas.ListarNFes for the period
 * picked in cmbFiltro, and it runs again after most dialogs close. Edits that keep the same ID
 * update the bound row in place through AtualizarRegistro instead of reloading. Each grid action
 * first calls isUsoContinuo, which can close the program. Preferences (filter index and grid
 * layout) are loaded on Load and saved on FormClosing, and a database backup follows the save.
 */
using JetLojaDAL;
using JetLojaDAL.DAL;
using JetLojaDAL.Forms;
using FennoTra.Class;
using FennoTra.Forms;
using NtClass;
using NtClass.Controls;
using NtClass.Forms;
using ntClass.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class frmPrincipal : ntFormBase
    {
        /// <summary>
        /// The grid's data source; cmdDuplicarNfe also inserts new rows into it directly without a
        /// reload.
        /// </summary>
        List<daoVendas.pocoNFe> listaFiltrada;

        public frmPrincipal()
        {
            InitializeComponent();
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            // Fills the preferencias field declared at the end of the class.
            base.ntLoadPreferences(out preferencias);

            this.WindowState = FormWindowState.Maximized;
            // Because AutoGenerateColumns is turned off below, only these nine mapped columns are
            // shown; the Valor column reads the ValorNota property.
            ntGrid1.Columns["Serie"].DataPropertyName = "Serie";
            ntGrid1.Columns["Numero"].DataPropertyName = "Numero";
            ntGrid1.Columns["Tipo"].DataPropertyName = "Tipo";
            ntGrid1.Columns["DataAutorizacao"].DataPropertyName = "DataAutorizacao";
            ntGrid1.Columns["Destinatario"].DataPropertyName = "Destinatario";
            ntGrid1.Columns["Valor"].DataPropertyName = "ValorNota";
            ntGrid1.Columns["UF"].DataPropertyName = "UF";
            ntGrid1.Columns["Situacao"].DataPropertyName = "Situacao";
            ntGrid1.Columns["ChaveAcesso"].DataPropertyName = "ChaveAcesso";

            ntGrid1.Columns["Valor"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ntGrid1.EnableHeadersVisualStyles = false;
            ntGrid1.ReadOnly = true;
            ntGrid1.AutoGenerateColumns = false;

            // The handler is attached only after column mapping and preference loading, so any
            // index set before this point does not trigger Atualizar.
            cmbFiltro.SelectedIndexChanged += new System.EventHandler(cmbFiltro_SelectedIndexChanged);

            Atualizar();
        }

        public void Atualizar()
        {
            string Modelo = "55";
            string Serie = Configuracoes.Serie.Valor.ToString();
            // The MdiClient exists because the form is an MDI container; its background turns
            // yellow in homologation and dark gray otherwise.
            foreach (Control c in Controls)
            {
                if (c is MdiClient)
                {
                    MdiClient mdiClient = (MdiClient)c;
                    if (Configuracoes.Vinco_Homologacao.Valor)
                        mdiClient.BackColor = Color.Yellow;
                    else
                        mdiClient.BackColor = Color.DarkGray;

                }
            }

            // In homologation the query uses model "HO" and HomologacaoSerie instead of "55" and
            // Serie.
            if (Configuracoes.Vinco_Homologacao.Valor)
            {
                Modelo = "HO";
                Serie = Configuracoes.HomologacaoSerie.Valor.ToString();
            }

            if (cmbFiltro.SelectedIndex == 3)
                this.listaFiltrada = daoVendas.ListarNFes(Modelo, Serie, 0);
            else if (cmbFiltro.SelectedIndex == 2)
                this.listaFiltrada = daoVendas.ListarNFes(Modelo, Serie, 187);
            else if ((cmbFiltro.SelectedIndex == 1) ||
                     (cmbFiltro.SelectedIndex == -1))
            {
                // With no selection (-1), the filter falls back to index 1; changing the index
                // here raises SelectedIndexChanged, which calls Atualizar again.
                cmbFiltro.SelectedIndex = 1;
                this.listaFiltrada = daoVendas.ListarNFes(Modelo, Serie, 31);
            }
            else
            {
                cmbFiltro.SelectedIndex = 0;
                this.listaFiltrada = daoVendas.ListarNFes(Modelo, Serie, 16);
            }

            if (cmbFiltro.SelectedIndex != 3)
            {
                var nfeMaisAntiga = this.listaFiltrada
                    .Where(nf => nf.DataAutorizacao != null)
                    .OrderBy(nf => nf.DataAutorizacao)
                    .FirstOrDefault();

                if (nfeMaisAntiga != null)
                    this.listaFiltrada = this.listaFiltrada.Where(nf => nf.Numero > nfeMaisAntiga.Numero || nf.Situacao != "Inutilizada").ToList();
            }

            ntGrid1.DataSourceSortableAsync(this.listaFiltrada);
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            if (isUsoContinuo())
                return;

            EditorNFe frm = new EditorNFe();
            frm.ShowDialog();

            // A nonzero ID after the dialog closes means the editor saved a record, so the list is
            // reloaded.
            if (frm.nfeAtual.ID.Value != 0)
            {
                Atualizar();
            }
            frm.Dispose();
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (isUsoContinuo())
                return;

            if (ntGrid1.SelectedRows.Count < 1)
                return;

            EditorNFe frm = new EditorNFe();

            // The selected row's poco only supplies the key (Modelo, Numero, Serie) used to load
            // the full sale from the database.
            daoVendas.pocoNFe dadoNFe = (daoVendas.pocoNFe)ntGrid1.SelectedRows[0].DataBoundItem;
            Vendas venda = daoVendas.BuscarNFe(dadoNFe.Modelo, dadoNFe.Numero, dadoNFe.Serie);
            frm.nfeAtual = Class.DAL.daoVendas.preencherNFe(venda);

            frm.ShowDialog();

            // If the ID no longer matches the row, the whole list is reloaded; otherwise only the
            // selected row is patched.
            if (frm.nfeAtual.ID.Value != dadoNFe.id)
            {
                Atualizar();
            }
            else
            {
                AtualizarRegistro(dadoNFe, frm.nfeAtual);
            }
            frm.Dispose();
        }

        /// <summary>
        /// Copies the editor's values onto the bound poco and repaints the grid, so one row changes
        /// without querying again.
        /// </summary>
        private void AtualizarRegistro(daoVendas.pocoNFe dadoNFe, ntNFe nfeAtual)
        {
            dadoNFe.Serie = nfeAtual.Serie.Value.ToString();
            dadoNFe.Modelo = nfeAtual.Modelo;
            dadoNFe.Numero = nfeAtual.Numero.Value;
            dadoNFe.Tipo = nfeAtual.Tipo.Value.ToString();
            dadoNFe.DataAutorizacao = nfeAtual.DataAutorizacao.Value;
            dadoNFe.Destinatario = nfeAtual.Destinatario.NomeRazao.Value;
            dadoNFe.ValorNota = nfeAtual.Totais.TotalNota.Value;
            dadoNFe.UF = nfeAtual.Destinatario.Endereco.UF.Value;

            // A cancellation ID is passed to SetSituacao only when the cancellation record has a
            // nonzero id_cancelamento.
            if (nfeAtual.Cancelamento.id_cancelamento == 0)
                dadoNFe.SetSituacao(nfeAtual.cod_sit.Value, null);
            else
                dadoNFe.SetSituacao(nfeAtual.cod_sit.Value, nfeAtual.Cancelamento.IdCancelamento.Value);

            dadoNFe.ChaveAcesso = nfeAtual.ChaveAcesso.Value;

            ntGrid1.Refresh();
        }

        private void cmdDuplicarNfe_Click(object sender, EventArgs e)
        {
            if (isUsoContinuo())
                return;

            if (ntGrid1.SelectedRows.Count < 1)
                return;

            EditorNFe frm = new EditorNFe();

            daoVendas.pocoNFe dadoNFe = (daoVendas.pocoNFe)ntGrid1.SelectedRows[0].DataBoundItem;

            // Duplicating a document still in typing or rejected needs a Yes answer; the second
            // button is the default.
            if (dadoNFe.Situacao.ToUpper().Contains("DIGITAÇÃO") || dadoNFe.Situacao.ToUpper().Contains("REJEITADA"))
                if (!Message_Box.SN("Tem certeza que deseja DUPLICAR uma NFe que não foi emitida ?", "Duplicar NFe", MessageBoxDefaultButton.Button2))
                    return;

            Vendas venda = daoVendas.BuscarNFe(dadoNFe.Modelo, dadoNFe.Numero, dadoNFe.Serie);
            frm.nfeAtual = Class.DAL.daoVendas.preencherNFe(venda);
            // Clears identity, number, authorization, key, XML, protocol, cancellation and
            // correction-letter data so the editor treats the copy as a new NF-e, with the number
            // editable again.
            frm.nfeAtual.ID.Value = 0;
            frm.nfeAtual.cNF.Value = "";
            frm.nfeAtual.Numero.Value = 0;
            frm.nfeAtual.Numero.Habilitado = true;
            frm.nfeAtual.DataAutorizacao = new ntCampo<DateTime?>(null);
            frm.nfeAtual.ChaveAcesso.Value = "";
            frm.nfeAtual.cod_sit.Value = 0;
            frm.nfeAtual.XML = "";
            frm.nfeAtual.ProtocoloAutorizacao.Value = "";
            frm.nfeAtual.Cancelamento.IdCancelamento.Value = "";
            frm.nfeAtual.Cancelamento.Protocolo.Value = "";
            frm.nfeAtual.Cancelamento.XmlEvento.Value = "";
            frm.nfeAtual.Cancelamento.Justificativa.Value = "";
            frm.nfeAtual.Cancelamento.DataHoraEmissaoCancelamento = new ntCampo<DateTime?>(null);
            frm.nfeAtual.CartaCorrecao.Clear();

            frm.ShowDialog();
            // On save, a new poco carrying only the new ID goes to the top of the list, is filled
            // by AtualizarRegistro, and row 0 is selected.
            if (frm.nfeAtual.ID.Value != 0)
            {
                daoVendas.pocoNFe dadoNovaNFe = new daoVendas.pocoNFe();
                dadoNovaNFe.id = frm.nfeAtual.ID.Value;
                listaFiltrada.Insert(0, dadoNovaNFe);

                AtualizarRegistro(dadoNovaNFe, frm.nfeAtual);

                ntGrid1.Rows[0].Selected = true;
            }
            frm.Dispose();
        }

        private void cmdInutilizar_Click(object sender, EventArgs e)
        {
            if (isUsoContinuo())
                return;

            frmInutilizar frm = new frmInutilizar();
            // The number is prefilled only when the selected NF-e is still in typing; the dialog
            // opens with or without a selection, and the list is always reloaded afterwards.
            if (ntGrid1.SelectedRows.Count >= 1)
            {
                daoVendas.pocoNFe dadoNFe = (daoVendas.pocoNFe)ntGrid1.SelectedRows[0].DataBoundItem;
                if (dadoNFe.Situacao.ToUpper().Contains("DIGITAÇÃO"))
                {
                    frm.txtNumero.Text = dadoNFe.Numero.ToString();
                }
            }
            frm.ShowDialog();
            Atualizar();
        }

        private void ntGrid1_DoubleClick(object sender, EventArgs e)
        {
            cmdEdit_Click(sender, e);
        }

        /// <summary>
        /// Enter on the grid opens the editor, like a double click.
        /// </summary>
        private void ntGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ntGrid1_DoubleClick(sender, e);
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void parâmetrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Parametros frm = new Parametros();
            frm.ShowDialog();
            // Reloads after parameters change, since homologation mode and series feed the query.
            Atualizar();
        }

        private void cmbFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {
            Atualizar();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (isUsoContinuo())
                return;

            if (ntGrid1.SelectedRows.Count >= 1)
            {
                daoVendas.pocoNFe dadoNFe = (daoVendas.pocoNFe)ntGrid1.SelectedRows[0].DataBoundItem;

                // Deletion is allowed only for typing or rejected documents; the list reloads only
                // when ExcluirNFe returns true.
                if (!dadoNFe.Situacao.ToUpper().Contains("DIGITAÇÃO") && !dadoNFe.Situacao.ToUpper().Contains("REJEITADA"))
                {
                    Message_Box.Error("Não é permitido apagar uma NFe aceita pela SEFAZ", "Erro");
                }
                else if (daoVendas.ExcluirNFe(dadoNFe.id))
                {
                    Atualizar();
                }
            }

            // Runs whether or not a row was selected, so focus returns to the grid.
            ntGrid1.Focus();
        }

        /// <summary>
        /// Saved screen state: the filter index, default 1, plus the grid layout through the base
        /// helpers.
        /// </summary>
        public class Preferencias : NtClass.Forms.ntFormBase.PreferenciasTela
        {
            public int Filtro = 1;

            public override void RecuperarPreferencias()
            {
                ((frmPrincipal)base.frm).cmbFiltro.SelectedIndex = Filtro;
                base.RecuperarGrid(((frmPrincipal)base.frm).ntGrid1);
            }

            public override void SalvarPreferencias()
            {
                Filtro = ((frmPrincipal)base.frm).cmbFiltro.SelectedIndex;
                base.SalvarGrid(((frmPrincipal)base.frm).ntGrid1);
            }
        }

        /// <summary>
        /// Returns true, warns, logs the login time and closes Program.frm once more than two days
        /// have passed since NtClass.Login.IniciouSistema; e.g. after 50 hours TotalDays is about
        /// 2.08, so every guarded action stops.
        /// </summary>
        private bool isUsoContinuo()
        {
            if ((DateTime.Now - NtClass.Login.IniciouSistema).TotalDays > 2)
            {
                ntClass.Forms.Message_Box.Aviso("Você está logado ao sistema por mais de 24 horas. \nSaia do sistema e entre novamente para efetuar as verificações necessárias", "Reinicialização necessária", 9000);
                Login.Log("Reiniciando Sistema: Estava logado desde " + Login.IniciouSistema.ToString("dd/MM/yyyy HH:mm:ss"), "GerenciarNFes");
                Program.frm.Close();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opened non-modally and no reload follows.
        /// </summary>
        private void CadastroIntermediadorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Intermediador frm = new Cad_Intermediador();
            frm.Show();
        }

        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Preferences are saved before the automatic backup runs.
            base.ntSavePreferences(preferencias);
            // Backup Automático do Banco de Dados
            JetLojaDAL.BackupSQL.BackupAutomatico();
        }

        private void importarXMLVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportarXmlVenda frm = new ImportarXmlVenda();

            frm.ShowDialog();
            // Reloads so imported sales appear in the grid.
            Atualizar();
        }

        private void boletosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Boleto.frmCfgBoleto frm = new Boleto.frmCfgBoleto();
            // No reload follows, since this dialog does not change the list.
            frm.ShowDialog();
        }

        /// <summary>
        /// Filled by ntLoadPreferences on Load and passed back to ntSavePreferences on closing.
        /// </summary>
        public Preferencias preferencias;
    }
}
