/*
 * Binds the current invoice's transport fields to their form controls and handles the carrier
 * document box. Load_Transporte links each field to one control, and most of them push their value
 * to the model on validation. Validating the carrier box calls Cnpj_Atualizar. Pressing F11 there
 * lets the user pick a carrier, writes its document straight into the model and then runs the same
 * validated handler, so both paths end in one refresh. The plate box upper-cases its own text once
 * validated.
 */
using NtClass;
using FennoTra.Class;
using System;
using System.Windows.Forms;

namespace FennoTra.Forms
{
    public partial class EditorNFe : NtClass.Forms.ntFormBase
    {
        /// <summary>
        /// Everything binds on validation except the freight mode and the carrier document, which
        /// use SetBindingControl's default mode, and the vehicle plate, which also takes the
        /// default.
        /// </summary>
        private void Load_Transporte()
        {
            // Each call links one field of nfeAtual.Transporte to one control, so nfeAtual must be
            // set before this method runs.
            nfeAtual.Transporte.ModalidadeFrete.SetBindingControl(cmbTranspModalidadeFrete);
            nfeAtual.Transporte.Cnpj.SetBindingControl(txtTranspCpfCnpj);
            nfeAtual.Transporte.Despesas.SetBindingControl(txtTranspDespesas, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Especie.SetBindingControl(txtTranspEspecie, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.InscricaoEstadual.SetBindingControl(txtTranspIE, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Endereco.SetBindingControl(txtTranspLogradouro, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Marca.SetBindingControl(txtTranspMarca, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Municipio.SetBindingControl(txtTranspMunicipio, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Nome.SetBindingControl(txtTranspNomeRazao, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Numeracao.SetBindingControl(txtTranspNumeracao, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.PesoBruto.SetBindingControl(txtTranspPesoBruto, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.PesoLiquido.SetBindingControl(txtTranspPesoLiquido, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.QtdVolumes.SetBindingControl(txtTranspQuantidade, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.Seguro.SetBindingControl(txtTranspSeguro, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.UF.SetBindingControl(txtTranspUF, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.ValorFrete.SetBindingControl(txtTranspValorFrete, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.VeiculoPlaca.SetBindingControl(txtVeiculoPlaca);
            nfeAtual.Transporte.VeiculoRNTC.SetBindingControl(txtVeiculoRNTC, DataSourceUpdateMode.OnValidation);
            nfeAtual.Transporte.VeiculoUF.SetBindingControl(txtVeiculoUF, DataSourceUpdateMode.OnValidation);
        }

        private void txtVeiculoPlaca_Validated(object sender, System.EventArgs e)
        {
            // The plate is stored in upper case whatever the user typed.
            txtVeiculoPlaca.Text = txtVeiculoPlaca.Text.ToUpper();
        }

        private void txtTranspCpfCnpj_Validated(object sender, System.EventArgs e)
        {
            // The call takes no arguments, so it works from the document already held in the
            // model; this is why the F11 path sets Cnpj.Value before calling this handler.
            nfeAtual.Transporte.Cnpj_Atualizar();
        }

        private void txtTranspCpfCnpj_KeyDown(object sender, KeyEventArgs e)
        {
            // F11 opens the supplier search limited to carriers; the chosen document is written to
            // the model and then refreshed through the same path as a manual edit.
            if (e.KeyCode == Keys.F11)
            {
                // A new search dialog is created for each F11 press and disposed at the end of the
                // block.
                var f = new JetLojaDAL.Forms.BuscaFornecedor();
                f.Transportadora = true;
                f.ShowDialog();
                // A null fornecedor leaves the document, the model and the focus as they were.
                if (f.fornecedor != null)
                {
                    nfeAtual.Transporte.Cnpj.Value = f.fornecedor.Cpf_Cnpj;
                    // The key event arguments are passed through, and the handler does not read
                    // them.
                    txtTranspCpfCnpj_Validated(sender, e);
                    txtTranspQuantidade.Focus();
                }
                // The dialog is disposed whether or not a carrier was chosen.
                f.Dispose();
            }
        }
    }
}
