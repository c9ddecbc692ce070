/*
 * Models an invoice address as masked, length-limited ntCampo fields, with Clear blanking all
 * nine. nfeEnderecoEntrega extends it for a delivery place with its own CPF/CNPJ, name, IE and
 * e-mail. Its CPF/CNPJ decides both the mask and whether the other fields can be edited.
 * CpfCnpj_Atualizar validates that number and fills the address from the first customer found. Its
 * Clear hides the base one, so it runs only when called through an nfeEnderecoEntrega reference.
 */
using ntClass.Code;
using ntClass.Extensions;
using NtClass.Code;
using System;
using System.Linq;

namespace FennoTra.Class
{
    public class nfeEndereco
    {
        public ntCampo<string> Logradouro = new ntCampo<string>("") { MaxLength = 40 };
        public ntCampo<string> Numero = new ntCampo<string>("") { MaxLength = 7 };
        public ntCampo<string> Complemento = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> Bairro { get; set; } = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> CEP = new ntCampo<string>("");
        /// <summary>
        /// Two-letter state code; nfeDestinatario compares it with the emitter UF and treats "EX"
        /// as abroad.
        /// </summary>
        public ntCampo<string> UF = new ntCampo<string>("") {MaxLength = 2 };
        public ntCampo<string> cMunicipio = new ntCampo<string>("") { MaxLength = 7 };
        public ntCampo<string> xMunicipio { get; set; } = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> Telefone = new ntCampo<string>("") { MaxLength = 20 };

        public nfeEndereco()
        {
            // CEP takes eight digits shown as 00000-000, and the municipality code takes exactly
            // seven digits.
            CEP.Mascara = "00000-000";
            cMunicipio.Mascara = "0000000";
        
        }

        /// <summary>
        /// Only values are reset; masks, length limits and enabled states stay as they are.
        /// </summary>
        public void Clear()
        {
            Logradouro.Value = "";
            Numero.Value = "";
            Complemento.Value = "";
            Bairro.Value = "";
            CEP.Value = "";
            UF.Value = "";
            cMunicipio.Value = "";
            xMunicipio.Value = "";
            Telefone.Value = "";

        }

    }

    public class nfeEnderecoEntrega : nfeEndereco
    {
        public ntCampo<string> CpfCnpj { get; set; } = new ntCampo<string>("");
        public ntCampo<string> Email { get; set; } = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<string> IE { get; set; } = new ntCampo<string>("") { MaxLength = 14 };
        public ntCampo<string> NomeRazao { get; set; } = new ntCampo<string>("") { MaxLength = 60 };

        public nfeEnderecoEntrega()
        {
            CpfCnpj.valueChanged = () => Atualizar("CpfCnpj");
            // Run once so the other fields start disabled while CpfCnpj is still empty.
            Atualizar("CpfCnpj");
        }

        /// <summary>
        /// Hides rather than overrides the base Clear: a call through an nfeEndereco reference
        /// empties only the nine address fields.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            CpfCnpj.Value = "";
            Email.Value = "";
            IE.Value = "";
            NomeRazao.Value = "";

        }
        public void CpfCnpj_Atualizar()
        {
            var cpfcnpj = this.CpfCnpj.Value.ChrTran(".,-/\\ ", "");

            // An empty number, a failed CPF check (7 to 11 characters) or a failed CNPJ check (12
            // or more, zero-padded to 14) clears the whole delivery block. One to six characters
            // skip validation.
            if (string.IsNullOrWhiteSpace(cpfcnpj)) { Clear(); return; }

            if (cpfcnpj.Length > 6)
            {
                if (cpfcnpj.Length <= 11 && !Validacao.IsCpf(cpfcnpj)) { Clear(); return; }

                if (cpfcnpj.Length > 11 && !Validacao.IsCnpj(cpfcnpj.PadLeft(14, '0'))) { Clear(); return; }
            }

            var cliente = JetLojaDAL.DAL.daoClientes.BuscaPorCpfCnpj(cpfcnpj, "JetLoja NFe").FirstOrDefault();

            // On a match the delivery block is filled from the customer. Otherwise everything is
            // cleared and the stripped digits are put back, so the typed number survives a failed
            // lookup.
            if (cliente != null)
            {
                // Text fields take the customer's value trimmed, with null read as empty; IE is
                // copied as stored, and Telefone is not filled.
                CpfCnpj.Value = (cliente.Cpf_Cnpj ?? "").Trim();
                NomeRazao.Value = (cliente.Nome_Razao ?? "").Trim();
                IE.Value = cliente.Rg_Inscricao;
                Email.Value = (cliente.Email ?? "").Trim();
                CEP.Value = (cliente.Cep ?? "").Trim();
                UF.Value = (cliente.Estado ?? "").Trim() ;
                cMunicipio.Value = (cliente.CodMunicIBGE ?? "").Trim(); ;
                xMunicipio.Value = (cliente.Cidade ?? "").Trim();
                Logradouro.Value = (cliente.Endereco ?? "").Trim();
                Numero.Value = (cliente.Num_Endereco ?? "").Trim(); ;
                Bairro.Value = (cliente.Bairro ?? "").Trim();
                Complemento.Value = (cliente.Comp_Endereco ?? "").Trim();
            }
            else { Clear(); CpfCnpj.Value = cpfcnpj; }

        }

        public void Atualizar(string campo)
        {
            if (campo.InList("CpfCnpj"))
            {
                // Up to 11 stripped characters gets the CPF mask, more gets the CNPJ mask.
                if (CpfCnpj.Value.ChrTran(".,-/\\ ", "").Length <= 11) CpfCnpj.Mascara = "000\\.000\\.000-00000";
                else CpfCnpj.Mascara = ">AA,AAA,AAA/AAAA-00";
                // Any non-blank number enables all twelve contact and address fields and an empty
                // one disables them; CpfCnpj itself is not affected.
                bool preenchido = !string.IsNullOrWhiteSpace(CpfCnpj.Value.ChrTran(".,-/\\ ", "")); 
                NomeRazao.Habilitado = preenchido;
                IE.Habilitado = preenchido;
                Email.Habilitado = preenchido;
                CEP.Habilitado = preenchido;
                Bairro.Habilitado = preenchido;
                cMunicipio.Habilitado = preenchido;
                xMunicipio.Habilitado = preenchido;
                Logradouro.Habilitado = preenchido;
                Numero.Habilitado = preenchido;
                Complemento.Habilitado = preenchido;
                UF.Habilitado = preenchido;
                Telefone.Habilitado = preenchido;

            }

        }

    }

}
