using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

[assembly: InternalsVisibleTo("FennoTra.Tests")]

namespace JetLojaDAL.Orcamento
{
    /// <summary>
    /// Orçamentos trocados por pastas com o programa de vendas da loja (XmlSerializer, um arquivo
    /// por documento):
    /// <list type="bullet">
    /// <item>pasta de importação (ParametrosSQL.Orcamento.DiretorioImportacao; vazio =
    /// "Orcamentos/Importar" no diretório de trabalho): cada *.xml é um orçamento &lt;dadosOrcamento&gt;;</item>
    /// <item>subpasta "Vendidos" da importação: o orçamento vendido sai da importação e é gravado
    /// ali (&lt;Codigo&gt;.xml) — é a lista de ListarOrcamentosVendidos;</item>
    /// <item>pasta de exportação (DiretorioExportacao; vazio = "Orcamentos/Exportar"): um
    /// &lt;dadosCupom&gt; por venda, com o nome IdentificacaoCupom + ".xml".</item>
    /// </list>
    /// Arquivos de orçamento (na importação e em Vendidos) com mais de DaysToDead dias, pela data
    /// de gravação, não são listados (nem apagados).
    /// </summary>
    public class BaseOrcamento
    {
        /// <summary>Orçamentos importados na venda atual (EmitirOrcamento).</summary>
        private readonly List<dadosOrcamento> emitidos = new List<dadosOrcamento>();

        /// <summary>Orçamento escolhido na TelaOrcamento; null = nenhum.</summary>
        public dadosOrcamento OrcamentoAtivo { get; set; }

        /// <summary>Orçamentos pendentes na pasta de importação (a lista da TelaOrcamento).</summary>
        internal List<dadosOrcamento> ListarOrcamentos()
        {
            // a pasta é criada aqui, para o usuário ver onde pôr os arquivos
            string pasta = PastaImportacao();
            Directory.CreateDirectory(pasta);
            return Ler(pasta);
        }

        /// <summary>Orçamentos já incluídos nesta venda e os já vendidos.</summary>
        public IEnumerable<dadosOrcamento> ListarOrcamentosVendidos()
        {
            return emitidos.Concat(Ler(PastaVendidos())).ToList();
        }

        /// <summary>Marca o orçamento ativo como incluído (em emissão) na venda atual.</summary>
        public void EmitirOrcamento()
        {
            if (OrcamentoAtivo != null && !emitidos.Contains(OrcamentoAtivo))
                emitidos.Add(OrcamentoAtivo);
        }

        /// <summary>
        /// Venda emitida: sem orçamento incluído nesta venda não faz nada. Com orçamentos, grava o
        /// cupom na pasta de exportação (se <paramref name="exportarCupom"/>), com os códigos deles
        /// em Orcamentos, e passa cada orçamento da pasta de importação para a de vendidos.
        /// </summary>
        public void VendaFinalizada(bool exportarCupom, dadosCupom cupom)
        {
            if (emitidos.Count == 0) return;
            cupom.Orcamentos = emitidos.Select(o => o.Codigo).ToList();
            if (exportarCupom)
                Gravar(Path.Combine(PastaExportacao(), cupom.IdentificacaoCupom + ".xml"), cupom);
            string vendidos = PastaVendidos();
            foreach (dadosOrcamento o in emitidos)
            {
                Gravar(Path.Combine(vendidos, o.Codigo + ".xml"), o);
                if (o.Arquivo != null && File.Exists(o.Arquivo)) File.Delete(o.Arquivo);
            }
            Clear();
        }

        /// <summary>Esquece o orçamento ativo e os incluídos na venda atual.</summary>
        public void Clear()
        {
            OrcamentoAtivo = null;
            emitidos.Clear();
        }

        private static string PastaImportacao()
        {
            string pasta = ParametrosSQL.Orcamento.DiretorioImportacao.Valor.Trim();
            return pasta.Length > 0 ? pasta : Path.Combine("Orcamentos", "Importar");
        }

        private static string PastaExportacao()
        {
            string pasta = ParametrosSQL.Orcamento.DiretorioExportacao.Valor.Trim();
            return pasta.Length > 0 ? pasta : Path.Combine("Orcamentos", "Exportar");
        }

        private static string PastaVendidos()
        {
            return Path.Combine(PastaImportacao(), "Vendidos");
        }

        private static List<dadosOrcamento> Ler(string pasta)
        {
            DateTime limite = DateTime.Now.AddDays(-ParametrosSQL.Orcamento.DaysToDead.Valor);
            XmlSerializer xs = new XmlSerializer(typeof(dadosOrcamento));
            List<dadosOrcamento> lista = new List<dadosOrcamento>();
            if (!Directory.Exists(pasta)) return lista;
            foreach (string arquivo in Directory.GetFiles(pasta, "*.xml").OrderBy(a => a))
            {
                // vencido ("arquivo morto"): fica na pasta, mas não é listado
                DateTime data = File.GetLastWriteTime(arquivo);
                if (data < limite) continue;
                dadosOrcamento o;
                try
                {
                    using (FileStream fs = File.OpenRead(arquivo))
                        o = (dadosOrcamento)xs.Deserialize(fs);
                }
                catch (InvalidOperationException ex)
                {
                    // arquivo que não é um orçamento (ou ainda está sendo gravado): fica de fora
                    NtClass.Login.Log(arquivo + ": " + ex.Message, "BaseOrcamento");
                    continue;
                }
                o.Arquivo = arquivo;
                o.Data = data;
                lista.Add(o);
            }
            return lista;
        }

        private static void Gravar<T>(string arquivo, T dados)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            using (FileStream fs = File.Create(arquivo))
                new XmlSerializer(typeof(T)).Serialize(fs, dados);
        }

        /// <summary>Um orçamento do programa de vendas.</summary>
        public class dadosOrcamento
        {
            public string Codigo { get; set; }
            public clienteOrc Cliente { get; set; } = new clienteOrc();
            public List<itensOrc> ListaItens { get; set; } = new List<itensOrc>();
            public List<pagOrc> ListaPagamento { get; set; } = new List<pagOrc>();
            /// <summary>Desconto no total, além dos descontos dos itens.</summary>
            public decimal Desconto { get; set; }

            /// <summary>Arquivo lido e sua data de gravação (não vão para o XML).</summary>
            internal string Arquivo;
            internal DateTime Data;

            internal decimal Total
            {
                get { return ListaItens.Sum(i => i.Qtd * i.ValorUnitario - i.Desconto) - Desconto; }
            }
        }

        /// <summary>Cliente do orçamento ou do cupom. Tipo "pf" ou "pj".</summary>
        public class clienteOrc
        {
            public string Codigo { get; set; }
            public string CpfCnpj { get; set; }
            public string Nome { get; set; }
            public string Email { get; set; }
            public string Endereco { get; set; }
            public string Numero { get; set; }
            public string Complemento { get; set; }
            public string Municipio { get; set; }
            public string Bairro { get; set; }
            public string UF { get; set; }
            public string CEP { get; set; }
            public string Telefone { get; set; }
            public string RgIe { get; set; }
            public string Tipo { get; set; }
        }

        /// <summary>
        /// Item do orçamento. Tipo: "M" mercadoria, "S"/"9" serviço, "4" produção própria.
        /// Alíquotas em texto com ponto decimal ("18.00"). Desconto é o do item (valor).
        /// </summary>
        public class itensOrc
        {
            public string CodBar { get; set; }
            public string Descricao { get; set; }
            public decimal Qtd { get; set; }
            public decimal ValorUnitario { get; set; }
            public decimal Desconto { get; set; }
            public string Tipo { get; set; } = "M";
            public string SiglaUnidade { get; set; }
            public string Aliquota { get; set; }
            public string CstIcms { get; set; } = "";
            public string Ncm { get; set; }
            public string NcmEx { get; set; }
            public string Cest { get; set; }
            public string CstPis { get; set; }
            public string AliquotaPis { get; set; }
            public string CstCofins { get; set; }
            public string AliquotaCofins { get; set; }
            public int Cod_Vendedor { get; set; }
            public string Obs { get; set; } = "";

            public override string ToString()
            {
                return CodBar + " - " + Descricao + " - " + Qtd + " x " + ValorUnitario;
            }
        }

        /// <summary>Pagamento: Codigo/CodigoInterno = código da forma (FormasPgto); a Descricao igual a uma forma cadastrada tem prioridade.</summary>
        public class pagOrc
        {
            public int Codigo { get; set; }
            public int CodigoInterno { get; set; }
            public string Descricao { get; set; }
            public decimal ValorPago { get; set; }
            public string Obs { get; set; } = "";
            /// <summary>tPag da SEFAZ.</summary>
            public int TipoPagamento { get; set; }
        }

        /// <summary>Venda emitida (cupom) para o programa de vendas.</summary>
        public class dadosCupom
        {
            public string ChaveDeAcesso { get; set; }
            public DateTime DataHoraEmissao { get; set; }
            public decimal Desconto { get; set; }
            public decimal Total { get; set; }
            public string IdentificacaoCupom { get; set; }
            public int Id_VendaSQL { get; set; }
            public string XmlVenda { get; set; }
            public string XmlCancelamento { get; set; }
            public DateTime? DataHoraEmissaoCancelamento { get; set; }
            public string JustificativaCancelamento { get; set; }
            public clienteOrc Cliente { get; set; }
            public List<itensCupom> ListaItens { get; set; } = new List<itensCupom>();
            public List<pagOrc> ListaPagamento { get; set; } = new List<pagOrc>();
            /// <summary>Códigos dos orçamentos vendidos neste cupom (preenchido por VendaFinalizada).</summary>
            [XmlArrayItem("Codigo")]
            public List<string> Orcamentos { get; set; } = new List<string>();
        }

        /// <summary>Item do cupom.</summary>
        public class itensCupom
        {
            public string CodBar { get; set; }
            public string Descricao { get; set; }
            public decimal Qtd { get; set; }
            public decimal ValorUnitario { get; set; }
            public decimal SubTotal { get; set; }
            public string SiglaUnidade { get; set; }
            public string Ncm { get; set; }
            public string NcmEx { get; set; }
            public string Cest { get; set; }
            public string Aliquota { get; set; }
            public string CstIcms { get; set; }
            public string AliquotaPis { get; set; }
            public string CstPis { get; set; }
            public string AliquotaCofins { get; set; }
            public string CstCofins { get; set; }
            public string Tipo { get; set; }
            public string Referencia { get; set; }
            public int Cod_Vendedor { get; set; }
            public string Vendedor_Nome { get; set; }
            public string CampoLivre { get; set; }
            public string Obs { get; set; }
        }
    }
}
