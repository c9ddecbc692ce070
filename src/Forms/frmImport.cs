/*
 * Lists movement records for one NFe, filtered by a date range and a CPF/CNPJ, and imports the
 * rows the user selects. The load handler binds the grid to Import.Lista and fills it with no
 * CPF/CNPJ filter. Each date change, and each validation of the CPF/CNPJ box, calls Listar again
 * with the current filter. AtualizarTela then strikes through cancelled rows. Importing keeps the
 * last imported item in ItemImport and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NtClass.Forms;

namespace FennoTra.Forms
{
    public partial class frmImport : ntFormBase
    {
        /// <summary>
        /// The NFe passed to the constructor and given to every Listar and Importar call.
        /// </summary>
        FennoTra.Class.ntNFe nfe;
        public FennoTra.Class.DAL.Import.itemImport ItemImport = null;

        public frmImport(FennoTra.Class.ntNFe Nfe)
        {
            InitializeComponent();
            nfe = Nfe;
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            // The title shows the note's type, and its purpose only when that is Devolução or
            // Complementar.
            this.Text = "Importar Movimento de " + nfe.Tipo.Value.ToString();

            if (nfe.Finalidade.Value == FennoTra.Class.nfeFinalidade.Devolução || nfe.Finalidade.Value == FennoTra.Class.nfeFinalidade.Complementar)
                this.Text = this.Text + " " + nfe.Finalidade.Value.ToString();

            grdImport.Columns["Data"].DataPropertyName = "DataHora";
            grdImport.Columns["Movimentacao"].DataPropertyName = "Operacao";
            grdImport.Columns["Valor"].DataPropertyName = "Valor";
            grdImport.Columns["Destinatario"].DataPropertyName = "Destinatario";

            grdImport.EnableHeadersVisualStyles = false;
            grdImport.ReadOnly = true;
            grdImport.AutoGenerateColumns = false;
            FennoTra.Class.DAL.Import.Listar(nfe, txtData.Value, txtDataFinal.Value, "");
            grdImport.DataSource = FennoTra.Class.DAL.Import.Lista;

            // This overrides the designer's MultiSelect false, so several rows can be imported in
            // one click.
            grdImport.MultiSelect = true;
            grdImport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            AtualizarTela();
        }

        /// <summary>
        /// Shared by both date pickers' ValueChanged and the CPF/CNPJ box's Validated event.
        /// </summary>
        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            // Strips spaces, dashes, dots, commas, slashes, backslashes and parentheses from the
            // typed document before it is used as a filter.
            string CpfCnpj = NtClass.Code.Util.ChrTran(txtCpfCnpj.Text, " -.,/\\()", "");
            FennoTra.Class.DAL.Import.Listar(nfe, txtData.Value, txtDataFinal.Value, CpfCnpj);
            AtualizarTela();
        }

        private void AtualizarTela()
        {
            foreach (DataGridViewRow linha in grdImport.Rows)
            {
                // Every bound row is assumed to hold an itemImport; the cast fails for any other
                // item type.
                if (((FennoTra.Class.DAL.Import.itemImport)linha.DataBoundItem).Cancelado)
                    linha.DefaultCellStyle.Font = new Font( grdImport.DefaultCellStyle.Font , FontStyle.Strikeout);
            }
        }

        private void cmdImportar_Click(object sender, EventArgs e)
        {
            // The button stays disabled after a successful import because the form then closes.
            cmdImportar.Enabled = false;
            ItemImport = null;

            if (grdImport.SelectedRows.Count == 0)
            {
                cmdImportar.Enabled = true;
                return;
            }

            // Imports each selected row in turn, so ItemImport ends up holding the last one
            // processed.
            for (int i = 0; i < grdImport.SelectedRows.Count; i++)
            {
                ItemImport = (FennoTra.Class.DAL.Import.itemImport)grdImport.SelectedRows[i].DataBoundItem;
                FennoTra.Class.DAL.Import.Importar(ItemImport, nfe);
            }           
            this.Close();
        }

        private void txtCpfCnpj_Enter(object sender, EventArgs e)
        {
            // Fills the box with the recipient's CPF/CNPJ only when the box is empty and that
            // value is present.
            if (string.IsNullOrWhiteSpace(txtCpfCnpj.Text))
            {
                if (!string.IsNullOrWhiteSpace(nfe.Destinatario.CpfCnpj.Value))
                {
                    txtCpfCnpj.Text = nfe.Destinatario.CpfCnpj.Value;
                }
            }

            txtCpfCnpj.SelectAll();
        }

        private void grdImport_DoubleClick(object sender, EventArgs e)
        {
            cmdImportar_Click(sender, e);
        }
    }
}
