/*
 * Marks a note number as unused (inutilizada) for the configured series, using the number and
 * justification the user enters.
 */
using System;
using System.Windows.Forms;
using NtClass.Forms;

namespace FennoTra.Forms
{
    public partial class frmInutilizar : ntFormBase
    {
        int serie;

        public frmInutilizar()
        {
            InitializeComponent();
        }

        private void frmInutilizar_Load(object sender, EventArgs e)
        {
            // The homologation series replaces the normal one when the Vinco_Homologacao setting
            // is on.
            serie = Configuracoes.Serie.Valor;

            if (Configuracoes.Vinco_Homologacao.Valor)
                serie = Configuracoes.HomologacaoSerie.Valor;

            txtSerie.Text = serie.ToString();
        }

        private void cmdCancela_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // If InutilizarNFe returns false, the form stays open so the user can change the
            // entry.
            if (FennoTra.Class.ntNFe.InutilizarNFe( ((int)txtNumero.getValor()),serie, txtJustificativa.Text))
            {
                // The default answer is the second button, so pressing Enter closes the form.
                if (ntClass.Forms.Message_Box.SN("Nota Inutilizada\n\nDeseja Inutilizar outra ?", "Responda", MessageBoxDefaultButton.Button2))
                    txtNumero.Focus();
                else
                    this.Close();
            }
        }
    }
}
