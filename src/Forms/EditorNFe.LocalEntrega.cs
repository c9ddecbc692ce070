/*
 * Handles a change to the delivery location's CPF/CNPJ, following the recipient handler but
 * working on Destinatario.LocalEntrega and never switching tabs.
 */
using NtClass;
using FennoTra.Class;

namespace FennoTra.Forms
{
    public partial class EditorNFe : NtClass.Forms.ntFormBase
    {
        private void txtEntregaCpfCnpj_Validated(object sender, System.EventArgs e)
        {
            // Ignores edits that differ only in punctuation or spaces.
            if (NtClass.Code.Util.ChrTran(txtEntregaCpfCnpj.Text, ".,-/\\ ", "") == NtClass.Code.Util.ChrTran(nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value, ".,-/\\ ", ""))
                return;

            nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value = txtEntregaCpfCnpj.Text;

            // A blank document clears the delivery location.
            if (string.IsNullOrWhiteSpace(NtClass.Code.Util.ChrTran(nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value, ".,-/\\ ", "")))
            {
                nfeAtual.Destinatario.LocalEntrega.Clear();
                return;
            }

            // After CpfCnpj_Atualizar, an empty name with an empty number is reported as invalid.
            // An empty name alone moves focus to the delivery name field.
            nfeAtual.Destinatario.LocalEntrega.CpfCnpj_Atualizar();

            if (string.IsNullOrWhiteSpace(nfeAtual.Destinatario.LocalEntrega.NomeRazao.Value) && string.IsNullOrWhiteSpace(nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value))
            {
                ntClass.Forms.Message_Box.Error("Cpf / Cnpj incorreto", "Erro", false);
            }
            else if (string.IsNullOrWhiteSpace(nfeAtual.Destinatario.LocalEntrega.NomeRazao.Value))
            {
                txtEntregaNomeRazao.Focus();
            }

            // Reloads mask and text from the model, whose format may differ from what was typed.
            txtEntregaCpfCnpj.Mask = nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Mascara;
            txtEntregaCpfCnpj.Text = nfeAtual.Destinatario.LocalEntrega.CpfCnpj.Value;
        }
    }
}
