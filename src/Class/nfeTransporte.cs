/*
 * Holds the NF-e transport fields and reacts to edits. The constructor wires five fields to
 * Atualizar, passing the field's name, and Atualizar uses that name to pick the work. That work is
 * re-masking the document, enabling carrier fields by freight mode, and redistributing freight,
 * insurance or expenses over the invoice before recomputing totals. Cnpj_Atualizar separately
 * validates a typed CPF or CNPJ and fills the carrier from a supplier flagged as a carrier.
 */
using JetLojaDAL.DAL;
using ntClass;
using ntClass.Extensions;
using ntClass.Forms;
using NtClass.Code;

namespace FennoTra.Class
{
    public class nfeTransporte
    {
        private ntNFe NFe;

        public ntCampo<string> Nome = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<string> Endereco = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<string> Municipio = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<string> UF = new ntCampo<string>(string.Empty) { MaxLength = 2 };
        public ntCampo<string> Cnpj = new ntCampo<string>(string.Empty);
        public ntCampo<string> InscricaoEstadual = new ntCampo<string>(string.Empty);
        public ntCampo<string> VeiculoPlaca = new ntCampo<string>(string.Empty);
        public ntCampo<string> VeiculoUF = new ntCampo<string>(string.Empty) { MaxLength = 2 };
        public ntCampo<string> VeiculoRNTC = new ntCampo<string>(string.Empty) { MaxLength = 20 };
        public ntCampo<string> ReboquePlaca = new ntCampo<string>(string.Empty);
        public ntCampo<string> ReboqueUF = new ntCampo<string>(string.Empty) { MaxLength = 2 };
        public ntCampo<string> ReboqueRNTC = new ntCampo<string>(string.Empty) { MaxLength = 20 };
        public ntCampo<nfeFrete> ModalidadeFrete = new ntCampo<nfeFrete>(nfeFrete.Sem_Transporte);
        public ntCampo<decimal> ValorFrete = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<int> QtdVolumes = new ntCampo<int>(0);
        public ntCampo<string> Especie = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<string> Marca = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<string> Numeracao = new ntCampo<string>(string.Empty) { MaxLength = 60 };
        public ntCampo<decimal> PesoBruto = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> PesoLiquido = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Seguro = new ntCampo<decimal>(decimal.Zero);
        public ntCampo<decimal> Despesas = new ntCampo<decimal>(decimal.Zero);

        public nfeTransporte(ntNFe nfe)
        {
            NFe = nfe;
            Cnpj.Mascara = ">AA,AAA,AAA/AAAA-00";
            VeiculoPlaca.Mascara = ">AAA-0A00";

            ModalidadeFrete.valueChanged = () => Atualizar("ModalidadeFrete");
            ValorFrete.valueChanged = () => Atualizar("ValorFrete");
            Seguro.valueChanged = () => Atualizar("Seguro");
            Despesas.valueChanged = () => Atualizar("Despesas");
            Cnpj.valueChanged = () => Atualizar("Cnpj");
            // The initial call only sets field enablement; it neither redistributes nor recomputes
            // totals.
            Atualizar("Inicialização");

        }

        public void Atualizar(string campo)
        {
            if (campo.InList("Cnpj"))
            {
                // Dots, commas, hyphens, slashes, backslashes and spaces are stripped. More than
                // 11 remaining digits takes the CNPJ mask, and 11 or fewer the other one, so
                // typing a 12th digit switches it.
                string cpf_cnpj = NtClass.Code.Util.ChrTran(Cnpj.Value, ".,-/\\ ", "");
                if (cpf_cnpj.Length > 11) Cnpj.Mascara = ">AA,AAA,AAA/AAAA-00";
                else Cnpj.Mascara = "000\\.000\\.000-00000";
            }
            if (campo.InList("ModalidadeFrete", "Inicialização"))
            {
                // Carrier and vehicle fields plus the freight value are enabled for any mode other
                // than Sem_Transporte. Trailer, volume, weight, insurance and expense fields are
                // not touched here.
                Nome.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                Endereco.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                Municipio.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                UF.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                Cnpj.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                InscricaoEstadual.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;

                VeiculoPlaca.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                VeiculoUF.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
                VeiculoRNTC.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;

                ValorFrete.Habilitado = ModalidadeFrete.Value != nfeFrete.Sem_Transporte;
            }
            // Redistribution runs before totals in the same call. A freight mode change also
            // redistributes freight.
            if (campo.InList("ValorFrete", "ModalidadeFrete"))
                NFe.RatearFrete();
            if (campo.InList("Seguro"))
                NFe.RatearSeguro();
            if (campo.InList("Despesas"))
                NFe.RatearOutrasDespesas();
            if (campo.InList("ValorFrete", "ModalidadeFrete","Seguro","Despesas"))
                NFe.Totais.Atualizar();

        }

        /// <summary>
        /// Not called from Atualizar; the Cnpj handler there only changes the mask.
        /// </summary>
        public void Cnpj_Atualizar()
        {
            string cpf_cnpj = NtClass.Code.Util.ChrTran(Cnpj.Value, ".,-/\\ ", "");
            if (string.IsNullOrWhiteSpace(cpf_cnpj)) return;
            // Six digits or fewer skip validation but still reach the supplier lookup. Up to 11
            // digits must be a valid CPF, and more must be a valid CNPJ. On failure an error is
            // shown, the field is cleared and the method ends.
            if (cpf_cnpj.Length > 6)
            {
                if (cpf_cnpj.Length <= 11 && !Validacao.IsCpf(cpf_cnpj))
                {
                    Message_Box.Error("CPF inválido", "Erro");
                    Cnpj.Value = "";
                    return;
                }
                if (cpf_cnpj.Length > 11 && !Validacao.IsCnpj(cpf_cnpj))
                {
                    Message_Box.Error("CNPJ inválido", "Erro");
                    Cnpj.Value = "";
                    return;
                }
            }

            // Only a found supplier with the Transportadora flag fills the carrier; otherwise the
            // fields stay as they were.
            JetLojaDAL.Fornecedor transp = daoFornecedor.BuscaPorCpfCnpj(cpf_cnpj);
            if (transp != null)
                if (transp.Transportadora)
                    LoadFornecedor(transp);
        }

        private void LoadFornecedor(JetLojaDAL.Fornecedor transp)
        {
            // Cnpj, which has a valueChanged handler, is assigned only when the stored document
            // differs from the typed one. The other five fields are overwritten unconditionally.
            if (Cnpj.Value != transp.Cpf_Cnpj) Cnpj.Value = transp.Cpf_Cnpj;
            Nome.Value = transp.Nome_Fornecedor;
            Endereco.Value = transp.Endereco;
            Municipio.Value = transp.Cidade;
            UF.Value = transp.Estado;
            InscricaoEstadual.Value = transp.Rg_Inscricao;
        }
    }
}
