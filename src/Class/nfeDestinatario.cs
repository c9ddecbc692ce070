/*
 * Holds the recipient of an electronic invoice and keeps the owning ntNFe consistent with it.
 * CpfCnpj_Atualizar strips and validates the typed CPF/CNPJ, looks the customer up and either
 * loads it through LoadCliente or clears the form, then calls Atualizar. Atualizar also runs on
 * every CpfCnpj or address UF change. It sets the mask and writes ConsumidorFinal and
 * DestinoOperacao on the shared ntNFe. Clear resets every field to its constructor default.
 */
using JetLojaDAL.DAL;
using FennoTra;
using FennoTra.Class.DAL;
using ntClass.Code;
using ntClass.Extensions;
using ntClass.Forms;
using NtClass.Code;
using NtClass.Conversoes;
using System.Linq;
using System;
using daoVendas = FennoTra.Class.DAL.daoVendas;

namespace FennoTra.Class
{
    public class nfeDestinatario
    {
        public int idClienteSQL { get; set; }
        public nfeEndereco Endereco { get; set; }

        public ntCampo<string> CpfCnpj = new ntCampo<string>("");
        public ntCampo<string> NomeRazao = new ntCampo<string>("") { MaxLength = 60 };
        public ntCampo<destTipoContribuinte> TipoContribuinte = new ntCampo<destTipoContribuinte>(destTipoContribuinte.ContribuinteICMS);
        public ntCampo<string> InscricaoEstadual = new ntCampo<string>("");
        public ntCampo<string> InscricaoMunicipal = new ntCampo<string>("");
        public ntCampo<string> Suframa = new ntCampo<string>("") { MaxLength = 9 };
        public ntCampo<string> Email = new ntCampo<string>("") { MaxLength = 60 };
        public nfeEnderecoEntrega LocalEntrega { get; set; } = new nfeEnderecoEntrega();
        /// <summary>
        /// Owning invoice, set once by the constructor; Atualizar reads its emitter UF and
        /// attendance type and writes its consumer-final and destination fields.
        /// </summary>
        ntNFe nfe;

        public nfeDestinatario(ntNFe Nfe)
        {
            this.nfe = Nfe;
            CpfCnpj.Mascara = ">AA,AAA,AAA/AAAA-00";
            Endereco = new nfeEndereco();

            // Handlers are assigned with =, replacing any earlier one, and bind to this Endereco
            // instance only; an nfeEndereco assigned to Endereco later has no UF handler.
            Endereco.UF.valueChanged =() => Atualizar("UF");
            CpfCnpj.valueChanged = () => Atualizar("CpfCnpj");
        }

        public void Atualizar(string campo)
        {
            if (campo.InList("CpfCnpj"))
            {
                // Removes dots, commas, dashes, slashes, backslashes and spaces before counting:
                // up to 11 characters gets the CPF mask, more gets the CNPJ mask.
                var c = CpfCnpj.Value.ChrTran(".,-/\\ ", "");
                if (c.Length <= 11) CpfCnpj.Mascara = "000\\.000\\.000-00000";
                else
                { 
                    CpfCnpj.Mascara = ">AA,AAA,AAA/AAAA-00";
                }
                // Seven to eleven characters is a CPF-sized number; a non-contributor with one is
                // switched to consumer final, e.g. "123.456.789-09" strips to 11 characters and
                // turns Não into Sim.
                if (c.Length > 6 && c.Length <= 11)
                {
                    if (this.TipoContribuinte.Value == destTipoContribuinte.NaoContribuinte)
                        if (nfe.ConsumidorFinal.Value == nfeConsumidorFinal.Não)
                        {
                            nfe.ConsumidorFinal.Value = nfeConsumidorFinal.Sim;
                            WaitWindow.NoWait("Selecionado Consumidor Final", 5);
                        }
                }
                                   

            }
            if (campo.InList("UF"))
            {
                // Checked in order: same UF as the emitter (case and outer spaces ignored) or
                // presencial attendance gives Interna; otherwise "EX" gives Exterior and any other
                // UF Interestadual, e.g. emitter "SP", recipient "rj ", not presencial, gives
                // Interestadual.
                if(Endereco.UF.Value.Trim().ToUpper() == nfe.Emitente.Endereco.UF.Value.Trim().ToUpper()) nfe.DestinoOperacao.Value = nfeDestino.Interna;
                else
                if (nfe.TipoAtendimento.Value == nfeAtendimento.Presencial) nfe.DestinoOperacao.Value = nfeDestino.Interna;
                else
                    if (Endereco.UF.Value.Trim().ToUpper() != "EX") nfe.DestinoOperacao.Value = nfeDestino.Interestadual;
                else nfe.DestinoOperacao.Value = nfeDestino.Exterior;

            }
        }

        public void CpfCnpj_Atualizar()
        {
            var cpfcnpj = this.CpfCnpj.Value.ChrTran(".,-/\\ ", "");

            if (string.IsNullOrWhiteSpace(cpfcnpj)) { Clear(); return; }

            // One to six characters skip validation and go straight to the lookup; CNPJs are
            // left-padded with zeros to 14, so a 13-character value is checked as "0" plus those
            // 13.
            if (cpfcnpj.Length > 6)
            {
                if (cpfcnpj.Length <= 11 && !Validacao.IsCpf(cpfcnpj)) { Clear(); return; } 
                
                if (cpfcnpj.Length > 11 && !Validacao.IsCnpj(cpfcnpj.PadLeft(14, '0'))) { Clear(); return; }
            }
             
            // Only the first match is used when several customers share the number.
            var cliente = daoClientes.BuscaPorCpfCnpj(cpfcnpj, "JetLoja NFe").FirstOrDefault();
             
            if (cliente != null) { LoadCliente(cliente); }
            else { Clear(); CpfCnpj.Value = cpfcnpj; }

            // Reapplies the mask and the consumer-final rule to the final value.
            Atualizar("CpfCnpj"); 
        } 

        public void LoadCliente(JetLojaDAL.Cliente cliente)
        {
            // Assigns the customer's number only when it differs from the current value.
            if(this.CpfCnpj.Value != cliente.Cpf_Cnpj) this.CpfCnpj.Value = cliente.Cpf_Cnpj;
          
            // The remaining recipient fields are filled by daoVendas.preencherDestinatarioFromSQL,
            // which receives this object.
            if (daoVendas.preencherDestinatarioFromSQL(cliente, this))
            {
            }
        }

        public void Clear()
        {
            // Masks are left as they are. LocalEntrega is typed nfeEnderecoEntrega, so its own
            // Clear runs and also empties the delivery CpfCnpj, name, IE and e-mail.
            this.idClienteSQL       = 0;
            this.CpfCnpj.Value      = "";
            this.NomeRazao.Value    = "";
            this.TipoContribuinte.Value = destTipoContribuinte.ContribuinteICMS;
            this.InscricaoEstadual.Value = "";
            this.InscricaoMunicipal.Value = "";
            this.Suframa.Value = "";
            this.Email.Value = "";
            this.Endereco.Clear();
            this.LocalEntrega.Clear();
        }

    }
}
