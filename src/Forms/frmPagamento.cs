/*
 * Edits a private copy of a payment in a modal dialog. The constructor copies the given payment's
 * fields into that copy, Load shows them, and the Validated handlers update it as the user enters
 * a payment code or a value. Save rejects values of zero or less; otherwise it sets a flag and
 * closes. The caller then reads the result through Salvou, which returns the copy after a
 * successful save and null otherwise.
 */
using JetLojaDAL.DAL;
using JetLojaDAL.Forms;
using FennoTra.Class;
using NtClass.Forms;
using ntClass.Forms;
using System;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class frmPagamento : ntFormBase
    {
        #region propriedades
        /// <summary>
        /// Set only by a successful save, so closing the dialog any other way makes Salvou return
        /// null.
        /// </summary>
        bool Salvar = false;
        /// <summary>
        /// Working copy edited by the form; the caller's payment is copied field by field rather
        /// than kept by reference.
        /// </summary>
        nfePagamento pgto = new nfePagamento();
        #endregion

        public frmPagamento(nfePagamento Pgto = null)
        {
            InitializeComponent();

            // With no payment passed, the form starts from a blank nfePagamento.
            if (Pgto != null)
            {
                pgto.Autorizacao = Pgto.Autorizacao;
                pgto.Bandeira = Pgto.Bandeira;
                pgto.CnpjAdmCDC = Pgto.CnpjAdmCDC;
                pgto.CodForma = Pgto.CodForma;
                pgto.Tef = Pgto.Tef;
                pgto.TipoPagamento = Pgto.TipoPagamento;
                pgto.Valor = Pgto.Valor;
                pgto.CodAdmCDC = Pgto.CodAdmCDC;
                pgto.Divida = Pgto.Divida;
                pgto.Troca = Pgto.Troca;
                pgto.Obs = Pgto.Obs;
            }
        }

        private void frmPagamento_Load(object sender, EventArgs e)
        {
            Atualizar();
        }

        private void Atualizar()
        {
            txtCodFormaPgto.Text = pgto.CodForma;
            txtDescricaoPgto.Text = pgto.Descricao;
            txtValorPgto.Text = pgto.Valor.ToString();
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            // pgto.Valor is updated by txtValorPgto_Validated, not read from the text box here.
            if (pgto.Valor <= 0)
            {
                Message_Box.Error("Valor não permitido", "Erro", false);
                txtValorPgto.Focus();
                return;
            }

            Salvar = true;
            this.Close();
        }

        public nfePagamento Salvou()
        {
            if (Salvar)
                return pgto;
            
            return null;
        }

        private void txtCodFormaPgto_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCodFormaPgto.Text))
            {
                pgto.Clear();
                Atualizar();
            }
            else
            {
                // The "0" prefix and Trim turn the masked text into a number, e.g. "7" becomes
                // "07", which parses to 7.
                var FormaPgto = daoFormasPgto.BuscaFormaPagamento(int.Parse("0" + txtCodFormaPgto.Text.Trim()));
                if (FormaPgto == null)
                {
                    Message_Box.Error("Pagamento não cadastrado", "Erro", false);
                    pgto.Clear();
                    Atualizar();
                    txtCodFormaPgto.Focus();
                }
                else
                {
                    // Stored as two digits, e.g. 7 becomes "07", to match the field's "00" mask.
                    pgto.CodForma = FormaPgto.CodForma.ToString("00");
                    pgto.BuscaAdmCDC(FormaPgto.CodAdmCDC);
                    pgto.Tef = 0;
                    pgto.TipoPagamento = FormaPgto.TipoFormaPagamento;
                    Atualizar();
                }
            }
        }

        private void txtValorPgto_Validated(object sender, EventArgs e)
        {
            pgto.Valor = txtValorPgto.getValor();
        }

        private void txtCodFormaPgto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                BuscaFormaPagamento frm = new BuscaFormaPagamento();
                frm.ShowDialog();

                if (!string.IsNullOrWhiteSpace(frm.CodigoSelecionado))
                {
                    txtCodFormaPgto.Text = frm.CodigoSelecionado;
                    // Setting Text in code does not raise Validated, so the lookup is run by
                    // calling the handler directly.
                    txtCodFormaPgto_Validated(sender, e);
                    txtValorPgto.Focus();
                }
                frm.Dispose();
            }
        }
    }
}
