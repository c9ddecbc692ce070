using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FennoTra.Forms;
using JetLojaDAL;
using Xunit;
using dao = JetLojaDAL.DAL.daoVendas;
using static FennoTra.Tests.Tela;

namespace FennoTra.Tests
{
    /// <summary>
    /// ImportarXmlVenda: the XML of a note issued through the program (Vinco and the stand-in)
    /// comes back as an issued note of the list; a file that is not an NF-e is refused. Series
    /// 981 of model "HO" is this test's own.
    /// </summary>
    public class ImportarXmlVendaTests
    {
        [Fact]
        public void Xml_emitido_volta_como_nota_emitida_da_lista()
        {
            var mensagens = new List<string>();
            ntClass.Forms.Message_Box.RespostaAutomatica = m => { mensagens.Add(m); return true; };
            using (var db = new Entities())
            {
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.Modelo == "HO" && v.Serie == "981"));
                db.SaveChanges();
            }
            // A new number on every run: the stand-in authority remembers what it authorised.
            int numero = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 900000000) + 1;

            var nfe = EmissaoTests.Nota(981, numero, "HO");
            var item = nfe.Itens[0];

            EmissaoTests.Iniciar();
            string pdf;
            Assert.True(nfe.EmitirNFe(out pdf));
            string arquivo = Path.Combine(Path.GetTempPath(), nfe.ChaveAcesso.Value + "-procNFe.xml");
            File.WriteAllText(arquivo, nfe.XML);
            // The issued row goes (the program itself deletes only drafts): the import brings it back.
            using (var db = new Entities())
            {
                db.Vendas.RemoveRange(db.Vendas.Where(v => v.id_Venda == nfe.ID.Value));
                db.SaveChanges();
            }

            // The file as the dialog hands it to the form, then Importar.
            Action importar = () =>
            {
                using (var f = new ImportarXmlVenda())
                {
                    f.Show();
                    Campo<Control>(f, "txtArquivo").Text = arquivo;
                    Chamar(f, "cmdImportar_Click");
                }
            };
            importar();

            var linha = dao.ListarNFes("HO", "981", 0).Single(p => p.Numero == numero);
            Assert.Equal("Emitida", linha.Situacao);
            Assert.Equal(nfe.ChaveAcesso.Value, linha.ChaveAcesso);
            Assert.Equal(49.80m, linha.ValorNota);
            Vendas venda = dao.BuscarNFe(linha.id);
            Assert.Equal(nfe.ProtocoloAutorizacao.Value, venda.ProtocoloAutorizacao);
            Assert.Equal(nfe.XML, venda.NFe_XML);
            Assert.Equal("39478512609", venda.VendaCliente.cpf_cnpj);
            Assert.Equal(1, venda.VendaCliente.id_cliente);
            // The homologation text that stands for the name in the XML does not reach the register.
            Assert.Equal("MARIA APARECIDA DOS SANTOS", JetLojaDAL.DAL.daoClientes.BuscaPorCodigo(1, "teste").Nome_Razao);
            VendaItens it = Assert.Single(venda.VendaItens);
            Assert.Equal("7896543200020", it.codbar);
            Assert.Equal("5102", it.CFOP);
            Assert.Equal(2m, it.quantidade);
            Assert.Equal(8.96m, it.ICMS_VL);
            Assert.Equal(item.Imposto.Pis.Valor.Value, it.PIS_VL);
            Assert.Equal(item.Imposto.Cofins.Valor.Value, it.COFINS_VL);
            // Importing the file again is refused by the form: the note now exists.
            importar();
            Assert.Single(dao.ListarNFes("HO", "981", 0), p => p.Numero == numero);
            Assert.EndsWith("já existe", mensagens.Last());
        }

        [Fact]
        public void Arquivo_que_nao_e_NFe_e_recusado()
        {
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, "<retConsStatServ xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><cStat>107</cStat></retConsStatServ>");
            Assert.Null(ImportarXmlVenda.LerXml(arquivo));
            File.WriteAllText(arquivo, "isto não é um XML");
            Assert.Null(ImportarXmlVenda.LerXml(arquivo));
        }
    }
}
