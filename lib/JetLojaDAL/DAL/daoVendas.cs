using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.DAL
{
    /// <summary>Notas fiscais (tabela "Vendas" e filhas).</summary>
    public static class daoVendas
    {
        /// <summary>Linha da lista de notas da tela principal.</summary>
        public class pocoNFe
        {
            public int id { get; set; }
            public string Modelo { get; set; }
            public string Serie { get; set; }
            public int Numero { get; set; }
            public string Tipo { get; set; }
            public DateTime? DataAutorizacao { get; set; }
            public string Destinatario { get; set; }
            public decimal ValorNota { get; set; }
            public string UF { get; set; }
            public string Situacao { get; set; }
            public string ChaveAcesso { get; set; }

            /// <summary>
            /// Texto da situação a partir do cod_sit; uma nota com id de evento de cancelamento
            /// é "Cancelada" qualquer que seja o cod_sit.
            /// </summary>
            public void SetSituacao(int codSit, string idCancelamento)
            {
                if (!string.IsNullOrWhiteSpace(idCancelamento)) Situacao = "Cancelada";
                else if (codSit == 0) Situacao = "Digitação";
                else if (codSit == -1) Situacao = "Pré-NF-e";
                else if (codSit == 100 || codSit == 150) Situacao = "Emitida";
                else if (codSit == 101 || codSit == 135 || codSit == 151) Situacao = "Cancelada";
                else if (codSit == 102) Situacao = "Inutilizada";
                else if (codSit == 110 || codSit == 301 || codSit == 302 || codSit == 303) Situacao = "Denegada";
                else if (codSit >= 103 && codSit <= 105) Situacao = "Em processamento";
                else if (codSit >= 200) Situacao = "Rejeitada";
                else Situacao = "Situação " + codSit;
            }
        }

        /// <summary>Nota pelo id, desanexada, com todos os filhos carregados em ordem estável; null se não existir.</summary>
        public static Vendas BuscarNFe(int idVenda)
        {
            using (Entities db = new Entities())
                return CarregarNFe(db, db.Vendas.Where(v => v.id_Venda == idVenda));
        }

        /// <summary>Nota por modelo, número e série ("001" = "1"), como BuscarNFe(int).</summary>
        public static Vendas BuscarNFe(string modelo, int numero, string serie)
        {
            string s = daoUtil.Serie(serie);
            using (Entities db = new Entities())
                return CarregarNFe(db, db.Vendas.Where(v => v.Modelo == modelo && v.Numero == numero && v.Serie == s));
        }

        private static Vendas CarregarNFe(Entities db, IQueryable<Vendas> consulta)
        {
            Vendas v = consulta.AsNoTracking().Include(x => x.VendaCliente).Include(x => x.VendaTransp)
                .OrderBy(x => x.id_Venda).FirstOrDefault();
            if (v == null) return null;
            int id = v.id_Venda;
            v.VendaItens = db.VendaItens.AsNoTracking().Where(i => i.id_Venda == id).OrderBy(i => i.seq_item).ThenBy(i => i.id_VendaItem).ToList();
            v.VendaPag = db.VendaPag.AsNoTracking().Where(p => p.id_Venda == id).OrderBy(p => p.id_VendaPag).ToList();
            v.VendaRef = db.VendaRef.AsNoTracking().Where(r => r.id_Venda == id).OrderBy(r => r.id_VendaRef).ToList();
            v.VendasCancelamento = db.VendasCancelamento.AsNoTracking().Where(c => c.IdNotaCancelada == id).OrderBy(c => c.ID).ToList();
            v.VendaCartaCorrecao = db.VendaCartaCorrecao.AsNoTracking().Where(c => c.id_venda == id).OrderBy(c => c.seq_Carta).ThenBy(c => c.id_carta).ToList();
            return v;
        }

        /// <summary>Maior número usado no modelo e série (0 se nenhum); pré-NF-e (número -1) não conta.</summary>
        public static int UltimaNota(string modelo, string serie)
        {
            string s = daoUtil.Serie(serie);
            using (Entities db = new Entities())
                return db.Vendas.Where(v => v.Modelo == modelo && v.Serie == s && v.Numero > 0).Max(v => (int?)v.Numero) ?? 0;
        }

        public static bool NotaJaExiste(string modelo, string serie, int numero)
        {
            string s = daoUtil.Serie(serie);
            using (Entities db = new Entities())
                return db.Vendas.Any(v => v.Modelo == modelo && v.Serie == s && v.Numero == numero);
        }

        /// <summary>
        /// Notas do modelo e série cuja data (autorização, ou emissão) está nos últimos
        /// <paramref name="dias"/> dias (0 = todas), do maior para o menor número. Pré-NF-e
        /// (cod_sit -1) não entram.
        /// </summary>
        public static List<pocoNFe> ListarNFes(string modelo, string serie, int dias)
        {
            string s = daoUtil.Serie(serie);
            DateTime inicio = DateTime.Today.AddDays(-dias);
            using (Entities db = new Entities())
            {
                var consulta = db.Vendas.Where(v => v.Modelo == modelo && v.Serie == s && (v.cod_sit ?? 0) != -1);
                if (dias > 0)
                    consulta = consulta.Where(v => (v.dt_nota ?? v.dt_recebimento) >= inicio);
                var linhas = (from v in consulta
                              join c in db.Cliente on v.VendaCliente.id_cliente equals (int?)c.Id_Cliente into cc
                              from c in cc.DefaultIfEmpty()
                              orderby v.Numero descending, v.id_Venda descending
                              select new
                              {
                                  v.id_Venda, v.Modelo, v.Serie, v.Numero, v.Emitente, v.dt_nota, v.TotalLiquido, v.cod_sit, v.CHV_NFE,
                                  Destinatario = v.VendaCliente.nome_razao,
                                  UF = c.Estado,
                                  IdCancelamento = v.VendasCancelamento.OrderBy(x => x.ID).Select(x => x.IdCancelamento).FirstOrDefault()
                              }).ToList();
                List<pocoNFe> lista = new List<pocoNFe>();
                foreach (var l in linhas)
                {
                    pocoNFe p = new pocoNFe()
                    {
                        id = l.id_Venda,
                        Modelo = l.Modelo,
                        Serie = l.Serie,
                        Numero = l.Numero,
                        Tipo = l.Emitente == 0 ? "Entrada" : "Saída",
                        DataAutorizacao = l.dt_nota,
                        Destinatario = l.Destinatario,
                        ValorNota = l.TotalLiquido ?? 0,
                        UF = l.UF,
                        ChaveAcesso = l.CHV_NFE
                    };
                    p.SetSituacao(l.cod_sit ?? 0, l.IdCancelamento);
                    lista.Add(p);
                }
                return lista;
            }
        }

        /// <summary>
        /// Apaga a nota e seus filhos (a tela principal confere antes se a situação é "Digitação"
        /// ou "Rejeitada"); devolve false se não a achou.
        /// </summary>
        public static bool ExcluirNFe(int idVenda)
        {
            using (Entities db = new Entities())
            {
                Vendas v = db.Vendas.Where(x => x.id_Venda == idVenda).FirstOrDefault();
                if (v == null) return false;
                db.Vendas.Remove(v);
                db.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Grava um registro em VendasCancelamento para a venda (sem evento: marca, por exemplo,
        /// uma pré-NF-e já importada). <paramref name="sincronizado"/> é gravado em PDC_Sync.
        /// Devolve o ID do registro.
        /// </summary>
        public static int InserirCancelamento(int idVenda, string justificativa, bool sincronizado)
        {
            using (Entities db = new Entities())
            {
                string modelo = db.Vendas.Where(v => v.id_Venda == idVenda).Select(v => v.Modelo).FirstOrDefault();
                VendasCancelamento c = new VendasCancelamento()
                {
                    IdNotaCancelada = idVenda,
                    Justificativa = justificativa,
                    Modelo = modelo,
                    XmlCancelamento = "",
                    XmlProtocolo = "",
                    DataHora = DateTime.Now,
                    PDC_Sync = sincronizado
                };
                db.VendasCancelamento.Add(c);
                db.SaveChanges();
                return c.ID;
            }
        }
    }
}
