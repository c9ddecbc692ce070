/*
 * Maintains the duplicata list of one invoice's Cobranca. The grid is bound straight to
 * nfeAtual.Cobranca.Duplicatas, and every handler changes that shared collection in place, so
 * nothing waits for a save step and the close button only closes. Single duplicatas are added from
 * the value and due-date fields. The parcelas field splits whatever is still unbilled of
 * FaturaValorLiquido into several duplicatas at once. Editing takes a duplicata out of the list
 * and loads it into the fields, so it returns only when added again with the + button.
 */
using FennoTra.Class;
using NtClass;
using NtClass.Forms;
using ntClass.Forms;
using System;
using System.Linq;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class frmDuplicata : ntFormBase
    {
        /// <summary>
        /// Starts as the duplicata passed in for editing, which is loaded on form load; each later
        /// + click replaces it with the newly added duplicata.
        /// </summary>
        nfeDuplicata duplicata;
        ntNFe nfeAtual;
        public frmDuplicata(ntNFe NfeAtual, nfeDuplicata Duplicata=null)
        {
            InitializeComponent();
            nfeAtual = NfeAtual;
            duplicata = Duplicata;            
        }

        private void frmDuplicata_Load(object sender, EventArgs e)
        {
            // Binds the designer columns to the duplicata properties; the Valor column reads
            // ValorDuplicata. With AutoGenerateColumns off, only these three columns show.
            grdDuplicatas.Columns["NumeroDuplicata"].DataPropertyName = "NumeroDuplicata";
            grdDuplicatas.Columns["DataVencimento"].DataPropertyName = "DataVencimento";
            grdDuplicatas.Columns["Valor"].DataPropertyName = "ValorDuplicata";

            grdDuplicatas.EnableHeadersVisualStyles = false;
            grdDuplicatas.AutoGenerateColumns = false;
            grdDuplicatas.DataSource = nfeAtual.Cobranca.Duplicatas;

            // The default due date is 15 days after the picker's starting value.
            txtVencimento.Value = txtVencimento.Value.AddDays(15);

            EditarDuplicata(duplicata);

        }

        private void EditarDuplicata(nfeDuplicata Duplicata)
        {
            // Removing comes first, so an edited duplicata stays out of the list if the form is
            // closed without pressing +.
            if (Duplicata == null) return;
            nfeAtual.Cobranca.Duplicatas.Remove(Duplicata);
            txtVencimento.Value = Duplicata.DataVencimento;
            txtValor.Text = Duplicata.ValorDuplicata.ToString();
            txtValor.Focus();
            txtValor.SelectAll();
        }


        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (grdDuplicatas.SelectedRows.Count > 0)
            {
                var d = (nfeDuplicata)grdDuplicatas.SelectedRows[0].DataBoundItem;
                nfeAtual.Cobranca.Duplicatas.Remove(d);
            }
        }

        private void grdDuplicatas_DoubleClick(object sender, EventArgs e)
        {
            if (grdDuplicatas.SelectedRows.Count > 0)
            {
                var d = (nfeDuplicata)grdDuplicatas.SelectedRows[0].DataBoundItem;
                EditarDuplicata(d);
            }
        }

        private void cmdAddDuplicata_Click(object sender, EventArgs e)
        {
            // Zero or negative values are rejected and nothing is added.
            if (txtValor.getValor()<=0)
            {
                Message_Box.Error("Valor não permitido","Erro",false);
                txtValor.Focus();
                return;
            }


            duplicata = new nfeDuplicata();
            duplicata.ValorDuplicata = txtValor.getValor();
            duplicata.DataVencimento = txtVencimento.Value.Date;
            nfeAtual.Cobranca.Duplicatas.Add(duplicata);

            decimal valorTotalDuplicatas = nfeAtual.Cobranca.Duplicatas.Sum(d => d.ValorDuplicata);

            // Once the total reaches the net invoice value, the value field is cleared and focus
            // moves to the close button.
            if (valorTotalDuplicatas >= nfeAtual.Cobranca.FaturaValorLiquido.Value)
            {
                txtValor.Text = "";
                cmdSalvar.Focus();
            }
            else
            {
                txtVencimento.Value = txtVencimento.Value.AddMonths(1);
                // Proposes the next month and caps the suggested value at what is left. For
                // example, with a net value of 100 and 60 just added while the field holds 60, the
                // remainder is 40, so the field becomes 40.
                if ((nfeAtual.Cobranca.FaturaValorLiquido.Value - valorTotalDuplicatas)<txtValor.getValor()) txtValor.Text = (nfeAtual.Cobranca.FaturaValorLiquido.Value - valorTotalDuplicatas).ToString();
                txtValor.SelectAll();
                txtValor.Focus();
            }

        }

        private void cmdAddParcelas_Click(object sender, EventArgs e)
        {

            // Only the part not yet covered by existing duplicatas is split into parcelas.
            decimal valorLiquidoRestante = nfeAtual.Cobranca.FaturaValorLiquido.Value - nfeAtual.Cobranca.Duplicatas.Sum(d => d.ValorDuplicata);
            if (valorLiquidoRestante <= 0)
            {
                Message_Box.Aviso("Valor Líquido da Fatura já atingido", "Alerta");
                return;
            }



            var listaParcelas = new System.Collections.Generic.List<nfeDuplicata>();
            // Handles the "3x" form: every X is stripped before parsing, and due dates fall 1..n
            // months after today, not after the date picker's value. A count of zero or less adds
            // nothing.
            if(txtParcelas.Text.ToUpper().Contains('X'))
            {                
                int parcelasQtd = 0;
                if(!int.TryParse(txtParcelas.Text.ToUpper().Replace("X",""),out parcelasQtd))
                {
                    Message_Box.Error("Não entendi. \nAo usar X para definir a quantidde de parcelas, não digite letras. \nDigite apenas um número inteiro","Erro",false);
                    return;

                }

                for (int i = 0; i < parcelasQtd; i++)
                {
                    nfeDuplicata dup = new nfeDuplicata();
                    listaParcelas.Add(dup);
                    dup.ValorDuplicata = decimal.Round(valorLiquidoRestante / parcelasQtd, 2);
                    dup.DataVencimento = DateTime.Now.Date.AddMonths(i + 1);
                }
            }
            else
            {
                // Handles day offsets split on spaces or commas: "10 30 60" gives three parcelas
                // due today plus 10, 30 and 60 days. Any bad entry returns before the shared list
                // is touched.
                var prazos = txtParcelas.Text.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < prazos.Length; i++)
                {
                    int dias = 0;
                    if(!int.TryParse(prazos[i].Trim(),out dias))
                    {
                        Message_Box.Error("Não entendi a parcela: " + prazos[i].Trim() + ". \nAo definir os dias de prazo de cada parcela, não use letras ou caracteres especiais. \nUse apenas números inteiros","Erro",false);
                        return;
                    }

                    nfeDuplicata dup = new nfeDuplicata();
                    listaParcelas.Add(dup);
                    dup.ValorDuplicata = decimal.Round(valorLiquidoRestante / prazos.Length, 2);
                    dup.DataVencimento = DateTime.Now.Date.AddDays(dias);

                }
            }

            // The rounding difference goes to the first parcela. For example, 100 split three ways
            // gives 33.33 each, a total of 99.99, so the first becomes 33.34.
            decimal valorParcelado = listaParcelas.Sum(d => d.ValorDuplicata);
            if (listaParcelas.Count > 0 && valorLiquidoRestante!=valorParcelado)
            {
                listaParcelas[0].ValorDuplicata += valorLiquidoRestante - valorParcelado;
            }

            foreach (nfeDuplicata d in listaParcelas)
            {
                nfeAtual.Cobranca.Duplicatas.Add(d);
            }

            txtParcelas.Text = "";
            cmdSalvar.Focus();


        }
    }
}
