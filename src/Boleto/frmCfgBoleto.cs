/*
 * The form maintains boleto configurations stored as BoletoCFG rows. The Pesquisa tab's grid lists
 * every row, each rebuilt into a clBoletoCFG by LoadCfgJSON. The Manutenção tab shows the fields
 * of the single config held in cfgBoleto. Picking a grid row sets cfgBoleto. New swaps in an empty
 * config and then goes through Edit. Save copies the controls back into the config and its row and
 * leaves edit mode, while Undo only leaves edit mode. Each action ends in AtualizarTela, which
 * reloads the list, sets the buttons from EditMode and, only on the maintenance tab, fills the
 * controls from cfgBoleto.
 */
using Boleto2Net;
using JetLojaDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FennoTra.Boleto
{
    public partial class frmCfgBoleto : NtClass.Forms.ntFormBase
    {
        #region Variaveis e Propriedades
        /// <summary>
        /// Rebuilt from the database on every AtualizarTela and on Delete, and bound to the grid,
        /// so grid rows hand back these same objects.
        /// </summary>
        private List<clBoletoCFG> ListaBoletosCFG = new List<clBoletoCFG>();
        /// <summary>
        /// The config shown and edited. Id_Boleto 0 means it has no saved row: AtualizarTela then
        /// keeps Edit and Delete disabled, and Save inserts a new row for it.
        /// </summary>
        private clBoletoCFG cfgBoleto = new clBoletoCFG();
        #endregion

        public frmCfgBoleto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combos are bound to the enum values before AtualizarTela runs, so that its
        /// FindStringExact calls can match an enum name among the items.
        /// </summary>
        private void FrmCfgBoleto_Load(object sender, EventArgs e)
        {
            cmbCNAB.DataSource = Enum.GetValues(typeof(TipoArquivo));
            cmbCarteiraTipo.DataSource = Enum.GetValues(typeof(TipoCarteira));
            cmbCadastro.DataSource = Enum.GetValues(typeof(TipoFormaCadastramento));
            cmbImpressao.DataSource = Enum.GetValues(typeof(TipoImpressaoBoleto));
            cmbDocumento.DataSource = Enum.GetValues(typeof(TipoDocumento));
            cmbEspecie.DataSource = Enum.GetValues(typeof(TipoEspecieDocumento));
            AtualizarTela();
        }

        private void AtualizarTela()
        {
            // The context is disposed before the grid is bound, so the grid holds only the
            // clBoletoCFG objects built here.
            using (var ent = new Entities())
            {
                ListaBoletosCFG.Clear();
                List<BoletoCFG> LstBoletoCFG = ent.BoletoCFG.ToList();
                foreach (BoletoCFG item in LstBoletoCFG)
                {
                    clBoletoCFG cfg = clBoletoCFG.LoadCfgJSON(item.id_BoletoCFG
                        , item.DescricaoCFG, item.pastaArqRemessa, item.pastaArqRetorno
                        , item.banco, item.agencia, item.agenciaDV, item.conta, item.contaDV
                        , item.carteira, item.carteiraTipo, item.CnabTipo, item.CfgDetalhada);
                    ListaBoletosCFG.Add(cfg);
                }
            }
            grdConfiguracoes.DataSourceSortable<clBoletoCFG>(ListaBoletosCFG);
            cmdSave.Enabled = EditMode;
            cmdUndo.Enabled = EditMode;
            cmdNew.Enabled = !EditMode;
            // Edit and Delete need a saved id; after New or Delete the config has Id_Boleto 0, so
            // both stay off until a grid row is picked.
            cmdEdit.Enabled = !EditMode && cfgBoleto.Id_Boleto != 0;
            cmdDelete.Enabled = !EditMode && cfgBoleto.Id_Boleto != 0;
            // Away from the maintenance tab only the list and buttons refresh; the controls keep
            // whatever they last showed.
            if (ntFrame1.SelectedTab != tabPage1) return;
            try
            {
                // The stored int is cast to the enum and its name is searched among the bound
                // items; if that throws, the catch selects the second item (index 1) instead. The
                // same pattern repeats for each combo below.
                cmbCNAB.SelectedIndex = cmbCNAB.FindStringExact(((TipoArquivo)cfgBoleto.CnabTipo).ToString());
            }
            catch (Exception)
            {
                cmbCNAB.SelectedIndex = 1;
            }
            // DADOS BASE
            txtDescricao.Text = cfgBoleto.DescricaoCFG;
            txtBanco.Text = cfgBoleto.Banco.ToString();
            txtAgencia.Text = cfgBoleto.Agencia;
            txtAgenciaDV.Text = cfgBoleto.AgenciaDV;
            txtConta.Text = cfgBoleto.Conta;
            txtContaDV.Text = cfgBoleto.ContaDV;
            // DADOS CEDENTE
            txtCedente.Text = cfgBoleto.Cedente;
            txtCedenteDV.Text = cfgBoleto.CedenteDV;
            // DADOS CARTEIRA
            txtCarteira.Text = cfgBoleto.Carteira;
            try
            {
                cmbCarteiraTipo.SelectedIndex = cmbCarteiraTipo.FindStringExact(((TipoCarteira)cfgBoleto.CarteiraTipo).ToString());
            }
            catch (Exception)
            {
                cmbCarteiraTipo.SelectedIndex = 1;
            }
            txtCarteiraVariacao.Text = cfgBoleto.CarteiraVariacao;
            // DADOS CONFIGURACAO
            try
            {
                cmbCadastro.SelectedIndex = cmbCadastro.FindStringExact(((TipoFormaCadastramento)cfgBoleto.TipoCadastramento).ToString());
            }
            catch (Exception)
            {
                cmbCadastro.SelectedIndex = 1;
            }
            try
            {
                cmbImpressao.SelectedIndex = cmbImpressao.FindStringExact(((TipoImpressaoBoleto)cfgBoleto.TipoImpressao).ToString());
            }
            catch (Exception)
            {
                cmbImpressao.SelectedIndex = 1;
            }
            try
            {
                cmbDocumento.SelectedIndex = cmbDocumento.FindStringExact(((TipoDocumento)cfgBoleto.TipoDocumento).ToString());
            }
            catch (Exception)
            {
                cmbDocumento.SelectedIndex = 1;
            }
            txtCodigoTransmissao.Text = cfgBoleto.CodigoTransmissao;
            txtObs.Text = cfgBoleto.Observacoes;
            txtAceite.Text = cfgBoleto.Aceite;
            try
            {
                cmbEspecie.SelectedIndex = cmbEspecie.FindStringExact(((TipoEspecieDocumento)cfgBoleto.EspecieDocumento).ToString());
            }
            catch (Exception)
            {
                cmbEspecie.SelectedIndex = 1;
            }
            // DADOS IMPOSTOS
            txtDescontoDias.Text = cfgBoleto.DescontoDias.ToString();
            txtDescontoPorcentagem.Text = cfgBoleto.DescontoPorcentagem.ToString();
            txtMultaDias.Text = cfgBoleto.MultaDias.ToString();
            txtMultaPorcentagem.Text = cfgBoleto.MultaPorcentagem.ToString();
            txtMultaValorFixo.Text = cfgBoleto.MultaValorFixo.ToString();
            txtJurosDias.Text = cfgBoleto.JurosDias.ToString();
            txtJurosValorFixo.Text = cfgBoleto.JurosValorFixo.ToString();
            // DADOS FORMATACAO
            txtMensagemArquivo.Text = cfgBoleto.MensagemRemessa;
            // The codes are ints shown as text, so 0 appears as "0"; Save parses them back with
            // TryParse.
            txtProtestoCodigo.Text = cfgBoleto.ProtestoCodigoTipo.ToString();
            txtProtestoDias.Text = cfgBoleto.ProtestoDias.ToString();
            txtInstrucaoCod1.Text = cfgBoleto.InstrucaoCod1;
            txtInstrucaoCod2.Text = cfgBoleto.InstrucaoCod2;
            txtBaixaDevolucaoCod.Text = cfgBoleto.BaixaDevolucaoCod.ToString();
            txtBaixaDevolucaoDias.Text = cfgBoleto.BaixaDevolucaoDias.ToString();
        }
        #region Eventos dos Botoes
        private void CmdNew_Click(object sender, EventArgs e)
        {
            // A fresh config has Id 0, so the next Save inserts a row instead of updating one.
            cfgBoleto = new clBoletoCFG();
            // On the search tab with no row selected, Edit returns early, so New then only clears
            // cfgBoleto without entering edit mode.
            CmdEdit_Click(sender, e);
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            // From the search tab, editing needs a selected row, whose config is already in
            // cfgBoleto; the tab switch lets AtualizarTela fill the controls.
            if (ntFrame1.SelectedTab == tabPage2)
            {
                if (grdConfiguracoes.SelectedRows.Count > 0)
                {
                    ntFrame1.SelectedTab = tabPage1;
                }
                else
                {
                    return;
                }
            }
            // Set before AtualizarTela so the buttons flip to Save/Undo; it also stops grid
            // selection from replacing cfgBoleto while editing.
            EditMode = true;
            AtualizarTela();
            cmbCNAB.Focus();
            cmbCNAB.Select();
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            using (Entities ent = new Entities())
            {
                // With Id 0 or an id no longer present, nothing is removed, but the list is still
                // rebuilt and the screen reset.
                BoletoCFG localizar = ent.BoletoCFG.Where(b => b.id_BoletoCFG == cfgBoleto.Id_Boleto).FirstOrDefault();
                if (localizar != null)
                {
                    ent.BoletoCFG.Remove(localizar);
                    ent.SaveChanges();
                }
                // The list is rebuilt from the remaining rows with the same context, the same way
                // AtualizarTela does, which runs again below.
                ListaBoletosCFG.Clear();
                List<BoletoCFG> LstBoletoCFG = ent.BoletoCFG.ToList();
                foreach (BoletoCFG item in LstBoletoCFG)
                {
                    clBoletoCFG cfg = clBoletoCFG.LoadCfgJSON(item.id_BoletoCFG
                        , item.DescricaoCFG, item.pastaArqRemessa, item.pastaArqRetorno
                        , item.banco, item.agencia, item.agenciaDV, item.conta, item.contaDV
                        , item.carteira, item.carteiraTipo, item.CnabTipo, item.CfgDetalhada);
                    ListaBoletosCFG.Add(cfg);
                }
            }
            // Cleared to an empty config so Edit and Delete turn off and the maintenance controls
            // show blank values.
            cfgBoleto = new clBoletoCFG();
            AtualizarTela();
        }

        /// <summary>
        /// Writes the fields back into the config and its BoletoCFG row (a new row for Id 0); the
        /// detail fields go into CfgDetalhada as JSON.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // SelectedItem holds a boxed enum value, so Convert.ToInt32 yields its underlying
            // number; a null item gives 0.
            cfgBoleto.CnabTipo = Convert.ToInt32(cmbCNAB.SelectedItem);
            cfgBoleto.DescricaoCFG = txtDescricao.Text;
            cfgBoleto.Banco = (int)txtBanco.getValor();
            cfgBoleto.Agencia = txtAgencia.Text;
            cfgBoleto.AgenciaDV = txtAgenciaDV.Text;
            cfgBoleto.Conta = txtConta.Text;
            cfgBoleto.ContaDV = txtContaDV.Text;
            cfgBoleto.Cedente = txtCedente.Text;
            cfgBoleto.CedenteDV = txtCedenteDV.Text;
            cfgBoleto.Carteira = txtCarteira.Text;
            cfgBoleto.CarteiraTipo = Convert.ToInt32(cmbCarteiraTipo.SelectedItem);
            cfgBoleto.CarteiraVariacao = txtCarteiraVariacao.Text;
            cfgBoleto.TipoCadastramento = Convert.ToInt32(cmbCadastro.SelectedItem);
            cfgBoleto.TipoImpressao = Convert.ToInt32(cmbImpressao.SelectedItem);
            cfgBoleto.TipoDocumento = Convert.ToInt32(cmbDocumento.SelectedItem);
            cfgBoleto.CodigoTransmissao = txtCodigoTransmissao.Text;
            cfgBoleto.Observacoes = txtObs.Text;
            cfgBoleto.Aceite = txtAceite.Text;
            cfgBoleto.EspecieDocumento = Convert.ToInt32(cmbEspecie.SelectedItem);
            cfgBoleto.DescontoDias = (int)txtDescontoDias.getValor();
            cfgBoleto.DescontoPorcentagem = txtDescontoPorcentagem.getValor();
            cfgBoleto.MultaDias = (int)txtMultaDias.getValor();
            cfgBoleto.MultaPorcentagem = txtMultaPorcentagem.getValor();
            cfgBoleto.MultaValorFixo = txtMultaValorFixo.getValor();
            cfgBoleto.JurosDias = (int)txtJurosDias.getValor();
            cfgBoleto.JurosValorFixo = txtJurosValorFixo.getValor();
            cfgBoleto.MensagemRemessa = txtMensagemArquivo.Text;
            // Free-text code boxes: "05" becomes 5, while empty or non-numeric text such as "ab"
            // becomes 0.
            cfgBoleto.ProtestoCodigoTipo = int.TryParse(txtProtestoCodigo.Text, out int protesto) ? protesto : 0;
            cfgBoleto.ProtestoDias = (int)txtProtestoDias.getValor();
            cfgBoleto.InstrucaoCod1 = txtInstrucaoCod1.Text;
            cfgBoleto.InstrucaoCod2 = txtInstrucaoCod2.Text;
            cfgBoleto.BaixaDevolucaoCod = int.TryParse(txtBaixaDevolucaoCod.Text, out int baixa) ? baixa : 0;
            cfgBoleto.BaixaDevolucaoDias = (int)txtBaixaDevolucaoDias.getValor();
            using (Entities ent = new Entities())
            {
                // When no row has this id, for example a new config with Id_Boleto 0, a new
                // BoletoCFG is added and filled below.
                BoletoCFG registro = ent.BoletoCFG.Where(b => b.id_BoletoCFG == cfgBoleto.Id_Boleto).FirstOrDefault();
                if (registro == null)
                {
                    registro = new BoletoCFG();
                    ent.BoletoCFG.Add(registro);
                }
                registro.DescricaoCFG = cfgBoleto.DescricaoCFG;
                // The folder paths have no controls here; they are carried over from the loaded
                // config, or from whatever a new clBoletoCFG holds.
                registro.pastaArqRemessa = cfgBoleto.PastaArqRemessa;
                registro.pastaArqRetorno = cfgBoleto.PastaArqRetorno;
                registro.banco = cfgBoleto.Banco;
                registro.agencia = cfgBoleto.Agencia;
                registro.agenciaDV = cfgBoleto.AgenciaDV;
                registro.conta = cfgBoleto.Conta;
                registro.contaDV = cfgBoleto.ContaDV;
                registro.carteira = cfgBoleto.Carteira;
                registro.carteiraTipo = cfgBoleto.CarteiraTipo;
                registro.CnabTipo = cfgBoleto.CnabTipo;
                registro.CfgDetalhada = cfgBoleto.ToStringJSON();
                ent.SaveChanges();
                // The row's id, generated on insert, is copied back so a later Save on this config
                // updates the same row instead of adding another.
                cfgBoleto.Id_Boleto = registro.id_BoletoCFG;
            }
            EditMode = false;
            AtualizarTela();
        }

        private void CmdUndo_Click(object sender, EventArgs e)
        {
            // Controls are only copied into cfgBoleto on Save, so refilling them from cfgBoleto
            // discards the unsaved edits.
            EditMode = false;
            AtualizarTela();
        }

        /// <summary>
        /// The row picked on the search tab becomes the config that Edit and Delete act on.
        /// </summary>
        private void GrdConfiguracoes_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while editing, and whenever the search tab is not showing, so selection
            // events raised when AtualizarTela rebinds the grid from the maintenance tab cannot
            // replace the config.
            if (EditMode || ntFrame1.SelectedTab != tabPage2 || grdConfiguracoes.SelectedRows.Count == 0) return;
            // DataBoundItem is the clBoletoCFG object from ListaBoletosCFG itself, so a later Save
            // writes into that list entry.
            cfgBoleto = (clBoletoCFG)grdConfiguracoes.SelectedRows[0].DataBoundItem;
            cmdEdit.Enabled = true;
            cmdDelete.Enabled = true;
        }
        #endregion
    }
}
