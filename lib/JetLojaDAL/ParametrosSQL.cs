using System;
using System.Globalization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using JetLojaDAL.Orcamento;

namespace JetLojaDAL
{
    /// <summary>
    /// Configurações guardadas na tabela "Parametros" ("Chave" varchar(100) PK, "Valor" text).
    /// Cada Valor é lido do banco a cada get e gravado (insert ou update) a cada set; números são
    /// gravados em cultura invariante ("0.65") e bool como "True"/"False".
    /// O argumento bool dos construtores ("porTerminal", false em todas as chamadas do programa)
    /// é ignorado: a chave é a mesma para todos os computadores.
    /// </summary>
    public class ParametrosSQL
    {
        private static string Ler(string chave)
        {
            using (Entities db = new Entities())
                return db.Parametros.AsNoTracking().Where(p => p.Chave == chave).Select(p => p.Valor).FirstOrDefault();
        }

        private static void Gravar(string chave, string valor)
        {
            using (Entities db = new Entities())
            {
                Parametros p = db.Parametros.Where(x => x.Chave == chave).FirstOrDefault();
                if (p == null)
                {
                    p = new Parametros() { Chave = chave };
                    db.Parametros.Add(p);
                }
                p.Valor = valor;
                db.SaveChanges();
            }
        }

        public class ParametroSQL_string
        {
            private readonly string chave;
            private readonly string padrao;

            public ParametroSQL_string(string chave, bool porTerminal, string padrao = null)
            {
                this.chave = chave;
                this.padrao = padrao;
            }

            /// <summary>Valor gravado; sem registro (ou nulo) dá o padrão, ou "" — nunca null.</summary>
            public string Valor
            {
                get { return Ler(chave) ?? padrao ?? ""; }
                set { Gravar(chave, value); }
            }
        }

        public class ParametroSQL_int
        {
            private readonly string chave;
            private readonly int padrao;

            public ParametroSQL_int(string chave, bool porTerminal, int padrao = 0)
            {
                this.chave = chave;
                this.padrao = padrao;
            }

            public int Valor
            {
                get
                {
                    int v;
                    return int.TryParse(Ler(chave), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : padrao;
                }
                set { Gravar(chave, value.ToString(CultureInfo.InvariantCulture)); }
            }
        }

        public class ParametroSQL_bool
        {
            private readonly string chave;
            private readonly bool padrao;

            public ParametroSQL_bool(string chave, bool porTerminal, bool padrao = false)
            {
                this.chave = chave;
                this.padrao = padrao;
            }

            public bool Valor
            {
                get
                {
                    bool v;
                    return bool.TryParse(Ler(chave), out v) ? v : padrao;
                }
                set { Gravar(chave, value.ToString()); }
            }
        }

        public class ParametroSQL_decimal
        {
            private readonly string chave;
            private readonly decimal padrao;

            public ParametroSQL_decimal(string chave, bool porTerminal, decimal padrao = 0)
            {
                this.chave = chave;
                this.padrao = padrao;
            }

            public decimal Valor
            {
                get
                {
                    decimal v;
                    return decimal.TryParse(Ler(chave), NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : padrao;
                }
                set { Gravar(chave, value.ToString(CultureInfo.InvariantCulture)); }
            }
        }

        /// <summary>Configurações do módulo de orçamentos.</summary>
        public static class Orcamento
        {
            public static ParametroSQL_string DiretorioImportacao = new ParametroSQL_string("ORCAMENTO.DIRETORIO_IMPORTACAO", false);
            public static ParametroSQL_string DiretorioExportacao = new ParametroSQL_string("ORCAMENTO.DIRETORIO_EXPORTACAO", false);
            /// <summary>Dias até um arquivo de orçamento ser considerado vencido.</summary>
            public static ParametroSQL_int DaysToDead = new ParametroSQL_int("ORCAMENTO.DAYS_TO_DEAD", false, 31);

            public static BaseOrcamento FabricaOrcamento()
            {
                return new BaseOrcamento();
            }
        }
    }
}
