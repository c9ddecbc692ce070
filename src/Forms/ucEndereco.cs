/*
 * Edits an nfeEndereco through a set of text boxes, where assigning Endereco binds each address
 * field to its box through AtualizarCampos. When the CEP box is validated, the address is looked
 * up by CEP and, on a match, the other fields are filled and focus moves to the number box. The
 * municipality code box fills in the name from a code lookup, or opens a search dialog on F11.
 * Telephone text is cleared when it holds characters other than digits and phone punctuation, and
 * Enter moves focus between the boxes.
 */
using JetLojaDAL.DAL;
using JetLojaDAL.Forms;
using FennoTra.Class;
using System;
using System.Linq;
using System.Windows.Forms;
using NtClass.Code;
using ntClass.Forms;

namespace FennoTra.Forms
{
    public partial class ucEndereco : UserControl
    {
        /// <summary>
        /// Starts as an empty address, and the constructor does not call AtualizarCampos, so the
        /// boxes stay unbound until Endereco is set or AtualizarCampos is called.
        /// </summary>
        nfeEndereco endereco = new nfeEndereco();
        public nfeEndereco Endereco
        {
            get
            {
                return endereco;
            }
            set
            {
                // Bindings must be set again after replacing the object, since the existing ones
                // were made on the previous object's fields.
                endereco = value;
                AtualizarCampos();
            }
        }
        public ucEndereco()
        {
            InitializeComponent();
        }

        public void AtualizarCampos()
        {
            endereco.CEP.SetBindingControl(this.txtCep);
            endereco.Logradouro.SetBindingControl(this.txtLogradouro, DataSourceUpdateMode.OnValidation);
            endereco.Numero.SetBindingControl(this.txtNumero, DataSourceUpdateMode.OnValidation);
            endereco.Complemento.SetBindingControl(this.txtComplemento, DataSourceUpdateMode.OnValidation);
            endereco.Bairro.SetBindingControl(this.txtBairro, DataSourceUpdateMode.OnValidation);
            endereco.UF.SetBindingControl(this.txtUF, DataSourceUpdateMode.OnValidation);
            endereco.xMunicipio.SetBindingControl(this.txtMunicipio, DataSourceUpdateMode.OnValidation);
            endereco.cMunicipio.SetBindingControl(this.txtCodigoMunicipio);
            endereco.Telefone.SetBindingControl(this.txtTelefone, DataSourceUpdateMode.OnValidation);
        }
        private void txtCep_Validated(object sender, EventArgs e)
        {
            // Searches by the bound model value, not the box text; when nothing is found, no field
            // changes and focus stays where it is.
            JetLojaDAL.DAL.daoCEP.EnderecoCEP enderecoCEP = daoCEP.buscarEnderecoPorCep(endereco.CEP.Value);

            if (enderecoCEP != null)
            {
                // Writes through the model, cutting the text fields to each field's MaxLength,
                // copying CEP and UF as returned, and trimming the IBGE code.
                endereco.CEP.Value = enderecoCEP.CEP;
                endereco.Bairro.Value = LimitaString(enderecoCEP.Bairro, endereco.Bairro.MaxLength);
                endereco.cMunicipio.Value = enderecoCEP.CodigoMunicipioIBGE.Trim();
                endereco.Logradouro.Value = LimitaString(enderecoCEP.Logradouro, endereco.Logradouro.MaxLength);
                endereco.UF.Value = enderecoCEP.UF;
                endereco.xMunicipio.Value = LimitaString(enderecoCEP.Cidade, endereco.xMunicipio.MaxLength);

                this.txtNumero.Focus();
                this.txtNumero.SelectAll();
            }
        }
        /// <summary>
        /// A maxLength of 0 means no limit. For example, "Avenida Paulista" with 7 gives "Avenida",
        /// and with 0 gives the whole string.
        /// </summary>
        private string LimitaString(string valor, int maxLength)
        {
            if (valor.Length <= maxLength || maxLength == 0)
            {
                return valor;
            }
            else
            {
                return valor.Substring(0, maxLength);
            }
        }
        private void txtLogradouro_Validated(object sender, EventArgs e)
        {
        }
        private void txtNumero_Validated(object sender, EventArgs e)
        {
        }
        private void txtComplemento_Validated(object sender, EventArgs e)
        {
        }
        private void txtBairro_Validated(object sender, EventArgs e)
        {
        }
        private void txtUF_Validated(object sender, EventArgs e)
        {
        }
        private void txtCodigoMunicipio_Validated(object sender, EventArgs e)
        {
            // Fills in the name only when a code is present and the name box is still empty, so a
            // name the user typed is kept; the first match is used.
            if (!string.IsNullOrWhiteSpace(this.txtCodigoMunicipio.Text) && string.IsNullOrWhiteSpace(this.txtMunicipio.Text))
            {
                daoCEP.MunicipioIBGE municipioIBGE = daoCEP.buscarMunicipioIBGE(this.txtCodigoMunicipio.Text).FirstOrDefault();
                if (municipioIBGE != null)
                    this.txtMunicipio.Text = municipioIBGE.NomeMunicipio;
            }
        }
        private void txtMunicipio_Validated(object sender, EventArgs e)
        {
           
        }
        private void txtTelefone_Validated(object sender, EventArgs e)
        {
            // The listed digits and phone punctuation are removed, and any leftover text makes the
            // entry invalid: "(11) 3333-4444" leaves nothing and is kept, while "11 ramal" leaves
            // letters, so both the box and the model value are cleared.
            if (!string.IsNullOrWhiteSpace(txtTelefone.Text.ChrTran("(+)0123-456789 .", "")))
            {
                txtTelefone.Text = "";
                endereco.Telefone.Value = "";
                Message_Box.Error("Só é permitido números no campo de telefone", "Erro", false);
            }
        }
        private void ucEndereco_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next tab stop and Shift+Enter to the previous one, searching
            // nested controls and wrapping at the ends.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
        }

        private void txtCodigoMunicipio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                // Modal search dialog: a chosen municipality sets the code box and the model's
                // name, then focus jumps to the telephone box; the dialog is disposed whether or
                // not a municipality was chosen.
                BuscaMunicipioIBGE buscaMunicipio = new BuscaMunicipioIBGE();
                buscaMunicipio.ShowDialog();
                if (buscaMunicipio.municipio != null)
                {
                    this.txtCodigoMunicipio.Text = buscaMunicipio.municipio.CodigoIBGE;
                    endereco.xMunicipio.Value = buscaMunicipio.municipio.NomeMunicipio;

                    this.txtTelefone.Focus();
                    this.txtTelefone.SelectAll();
                }
                buscaMunicipio.Dispose();
            }
        }
    }
}
