/*
 * Edits the issuing company's data, loaded from and saved back to the DAL.Emitente settings. The
 * constructor copies each stored value into an ntCampo field and only then attaches the handlers
 * that set HouveAlteracao, so the initial load does not count as an edit. Salvar writes everything
 * back only after some field or address edit. A non-empty CNPJ that fails validation is rejected
 * as soon as it changes.
 */
using FennoTra;
using FennoTra.Class.DAL;
using ntClass.Code;
using ntClass.Extensions;
using ntClass.Forms;
using NtClass.Code;
using System;
using System.Windows.Forms;

namespace FennoTra.Class
{
    public class nfeEmitente
    {
        public nfeEndereco Endereco { get; set; }
        /// <summary>
        /// Set by any edit after construction; Salvar returns early while it is false. Nothing
        /// resets it, so once set every later Salvar writes again.
        /// </summary>
        private bool HouveAlteracao = false;
        public ntCampo<string> Cnpj = new ntCampo<string>(""); 
        public ntCampo<string> RazaoSocial = new ntCampo<string>("");
        public ntCampo<string> NomeFantasia = new ntCampo<string>("");
        public ntCampo<string> InscricaoEstadual = new ntCampo<string>("");
        public ntCampo<string> IESubstTributario = new ntCampo<string>("");  
        public ntCampo<string> InscricaoMunicipal = new ntCampo<string>("");
        public ntCampo<string> CNAE = new ntCampo<string>(""); 
        public ntCampo<int> RegimeTributario = new ntCampo<int>(0) { Mascara = "0" };  

        public nfeEmitente()
        {
            Cnpj.Mascara = ">AA,AAA,AAA/AAAA-00"; 

            Cnpj.Value = (DAL.Emitente.Cnpj.Valor);
            RazaoSocial.Value = (DAL.Emitente.Razao.Valor);
            NomeFantasia.Value = (DAL.Emitente.Fantasia.Valor);
            InscricaoEstadual.Value = (DAL.Emitente.IE.Valor);
            IESubstTributario.Value = (DAL.Emitente.IE_SUBST.Valor);
            InscricaoMunicipal.Value = (DAL.Emitente.IM.Valor);
            // CNAE is trimmed and stored without slashes or dashes, e.g. "4711-3/02" becomes
            // "4711302".
            CNAE.Value = (DAL.Emitente.CNAE.Valor.Trim().Replace("/","").Replace("-",""));
            RegimeTributario.Value = (DAL.Emitente.CRT.Valor);

            Endereco = DAL.Emitente.LerEnderecoEmitente();
 
            // Cnpj uses += so both validation and the change flag run; the other fields assign
            // their single handler with =, replacing any earlier one.
            Cnpj.valueChanged += () => Atualizar("Cnpj");
            Cnpj.valueChanged   += () => Alterou();
            RazaoSocial.valueChanged        = () => Alterou();
            NomeFantasia.valueChanged       = () => Alterou();
            InscricaoEstadual.valueChanged  = () => Alterou();
            IESubstTributario.valueChanged  = () => Alterou();
            InscricaoMunicipal.valueChanged = () => Alterou();
            CNAE.valueChanged               = () => Alterou();
            RegimeTributario.valueChanged   = () => Alterou();

            // Edits to any address field also count, so Salvar then persists the address through
            // SalvarEnderecoEmitente.
            Endereco.Logradouro.valueChanged   = () => Alterou();
            Endereco.Numero.valueChanged   = () => Alterou();
            Endereco.Complemento.valueChanged   = () => Alterou();
            Endereco.Bairro.valueChanged   = () => Alterou();
            Endereco.CEP.valueChanged   = () => Alterou();
            Endereco.UF.valueChanged   = () => Alterou();
            Endereco.cMunicipio.valueChanged   = () => Alterou();
            Endereco.xMunicipio.valueChanged   = () => Alterou();
            Endereco.Telefone.valueChanged   = () => Alterou();

        }
        void Alterou()  => HouveAlteracao = true;

        void Atualizar(string campo)
        {
          
            if (campo == "Cnpj")
            {
                var cnpj = Cnpj.Value.ChrTran(".,-/\\ ", "");
                // An empty value is accepted; a non-empty one that fails IsCnpj shows an error and
                // blanks the field, leaving the user to enter it again.
                if(cnpj.Length > 0 && !Validacao.IsCnpj(cnpj))
                {
                    Message_Box.Error("CNPJ inválido", "Erro", false);
                    Cnpj.Value = "";
                }
            }
        }
        public void Salvar()
        {
            if (!HouveAlteracao) return;

            // CNPJ and CNAE are saved without dots, commas, dashes, slashes, backslashes or
            // spaces; the other texts are saved as entered.
            DAL.Emitente.Cnpj.Valor  = (Cnpj.Value.ChrTran(".,-/\\ ", ""));
            DAL.Emitente.Razao.Valor = (RazaoSocial.Value);
            DAL.Emitente.Fantasia.Valor = (NomeFantasia.Value);
            DAL.Emitente.IE.Valor = (InscricaoEstadual.Value);
            DAL.Emitente.IE_SUBST.Valor = (IESubstTributario.Value);
            DAL.Emitente.IM.Valor = (InscricaoMunicipal.Value);
            DAL.Emitente.CNAE.Valor = (CNAE.Value.ChrTran(".,-/\\ ", ""));
            DAL.Emitente.CRT.Valor = RegimeTributario.Value; 

            DAL.Emitente.SalvarEnderecoEmitente(Endereco);

        }
    }
}
