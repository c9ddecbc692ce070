/*
 * Maps the store's PostgreSQL tables to EF Core through Npgsql. A context is built either from an
 * explicit connection string or, with no argument, from the "JetLoja" entry of the program
 * configuration, which throws ConfigurationErrorsException when that entry is missing or blank.
 * The constructors only store the string, and OnConfiguring hands it to Npgsql when the context
 * first needs a connection. OnModelCreating then declares the primary keys and relationships,
 * grouped as sales and their children, registrations, merchandise, fiscal tables, and movements of
 * other emitters.
 */
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL
{
    /// <summary>
    /// Contexto EF Core do banco da loja (PostgreSQL). Tabelas e colunas têm exatamente os nomes
    /// das classes e propriedades (db/schema.sql).
    /// </summary>
    public partial class Entities : DbContext
    {
        /// <summary>
        /// Held as given until OnConfiguring reads it.
        /// </summary>
        private readonly string stringConexao;

        /// <summary>
        /// Resolves the connection string at construction, so each new Entities() rereads the
        /// configuration and fails at once if the "JetLoja" entry is absent.
        /// </summary>
        public Entities() : this(JetLojaSQL.StringConnection()) { }

        public Entities(string connectionString)
        {
            stringConexao = connectionString;
        }

        public virtual DbSet<Vendas> Vendas { get; set; }
        public virtual DbSet<VendaItens> VendaItens { get; set; }
        public virtual DbSet<VendaPag> VendaPag { get; set; }
        public virtual DbSet<VendaRef> VendaRef { get; set; }
        public virtual DbSet<VendaCliente> VendaCliente { get; set; }
        public virtual DbSet<VendaTransp> VendaTransp { get; set; }
        public virtual DbSet<VendasCancelamento> VendasCancelamento { get; set; }
        public virtual DbSet<VendaCartaCorrecao> VendaCartaCorrecao { get; set; }
        public virtual DbSet<Cliente> Cliente { get; set; }
        public virtual DbSet<Fone_Cliente> Fone_Cliente { get; set; }
        public virtual DbSet<Funcionario> Funcionario { get; set; }
        public virtual DbSet<FormasPgto> FormasPgto { get; set; }
        public virtual DbSet<AdministradoraCDC> AdministradoraCDC { get; set; }
        public virtual DbSet<Fornecedor> Fornecedor { get; set; }
        public virtual DbSet<Intermediador> Intermediador { get; set; }
        public virtual DbSet<Parametros> Parametros { get; set; }
        public virtual DbSet<M_Item> M_Item { get; set; }
        public virtual DbSet<Mercadoria> Mercadoria { get; set; }
        public virtual DbSet<Unidade> Unidade { get; set; }
        public virtual DbSet<Aliquota> Aliquota { get; set; }
        public virtual DbSet<M_SubItem> M_SubItem { get; set; }
        public virtual DbSet<ANP> ANP { get; set; }
        public virtual DbSet<OperacoesFiscais> OperacoesFiscais { get; set; }
        public virtual DbSet<OperacoesFiscaisGrupos> OperacoesFiscaisGrupos { get; set; }
        public virtual DbSet<GruposFiscais> GruposFiscais { get; set; }
        public virtual DbSet<TabelaCEP> TabelaCEP { get; set; }
        public virtual DbSet<MunicipiosIBGE> MunicipiosIBGE { get; set; }
        public virtual DbSet<SAT_Pedido> SAT_Pedido { get; set; }
        public virtual DbSet<SAT_Cliente> SAT_Cliente { get; set; }
        public virtual DbSet<SAT_Item> SAT_Item { get; set; }
        public virtual DbSet<PedVend> PedVend { get; set; }
        public virtual DbSet<CliVend> CliVend { get; set; }
        public virtual DbSet<IteVend> IteVend { get; set; }
        public virtual DbSet<FrmVend> FrmVend { get; set; }
        public virtual DbSet<EmissorFiscal> EmissorFiscal { get; set; }
        public virtual DbSet<Acertos> Acertos { get; set; }
        public virtual DbSet<AcertoItem> AcertoItem { get; set; }
        public virtual DbSet<BoletoCFG> BoletoCFG { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options already set on the builder win: UseNpgsql runs only when nothing configured
            // the provider before this call.
            if (!optionsBuilder.IsConfigured)
                optionsBuilder.UseNpgsql(stringConexao);
        }

        protected override void OnModelCreating(ModelBuilder m)
        {
            // Vendas e filhos (as chaves dos filhos são serial; VendaCliente/VendaTransp usam id_Venda)
            m.Entity<Vendas>().HasKey(e => e.id_Venda);
            m.Entity<VendaItens>().HasKey(e => e.id_VendaItem);
            m.Entity<VendaPag>().HasKey(e => e.id_VendaPag);
            m.Entity<VendaRef>().HasKey(e => e.id_VendaRef);
            m.Entity<VendaCliente>().HasKey(e => e.id_Venda);
            m.Entity<VendaTransp>().HasKey(e => e.id_Venda);
            m.Entity<VendasCancelamento>().HasKey(e => e.ID);
            m.Entity<VendaCartaCorrecao>().HasKey(e => e.id_carta);
            // WithOne() without an argument means the children have no navigation back to Vendas,
            // only the key column.
            m.Entity<Vendas>().HasMany(e => e.VendaItens).WithOne().HasForeignKey(e => e.id_Venda);
            m.Entity<Vendas>().HasMany(e => e.VendaPag).WithOne().HasForeignKey(e => e.id_Venda);
            m.Entity<Vendas>().HasMany(e => e.VendaRef).WithOne().HasForeignKey(e => e.id_Venda);
            // Cancellations point to the cancelled sale through IdNotaCancelada, not through an
            // id_Venda column.
            m.Entity<Vendas>().HasMany(e => e.VendasCancelamento).WithOne().HasForeignKey(e => e.IdNotaCancelada);
            // The foreign key here is the lowercase id_venda property of VendaCartaCorrecao.
            m.Entity<Vendas>().HasMany(e => e.VendaCartaCorrecao).WithOne().HasForeignKey(e => e.id_venda);
            // Because id_Venda is both VendaCliente's key and its foreign key, a sale can have at
            // most one client record; the same holds for VendaTransp below.
            m.Entity<Vendas>().HasOne(e => e.VendaCliente).WithOne().HasForeignKey<VendaCliente>(e => e.id_Venda);
            m.Entity<Vendas>().HasOne(e => e.VendaTransp).WithOne().HasForeignKey<VendaTransp>(e => e.id_Venda);

            // Cadastros
            m.Entity<Cliente>().HasKey(e => e.Id_Cliente);
            m.Entity<Fone_Cliente>().HasKey(e => e.id_Fone);
            m.Entity<Cliente>().HasMany(e => e.Fone_Cliente).WithOne().HasForeignKey(e => e.Id_Cliente);
            m.Entity<Funcionario>().HasKey(e => e.Id_Funcionario);
            // EF Core treats integer keys as store-generated by convention; ValueGeneratedNever
            // makes the caller supply the code, so a Funcionario with Id_Funcionario 0 is inserted
            // with 0 rather than left for the database to fill. The same applies to FormasPgto,
            // AdministradoraCDC, Aliquota and GruposFiscais below.
            m.Entity<Funcionario>().Property(e => e.Id_Funcionario).ValueGeneratedNever();
            m.Entity<FormasPgto>().HasKey(e => e.CodForma);
            m.Entity<FormasPgto>().Property(e => e.CodForma).ValueGeneratedNever();
            m.Entity<AdministradoraCDC>().HasKey(e => e.CodAdmCDC);
            m.Entity<AdministradoraCDC>().Property(e => e.CodAdmCDC).ValueGeneratedNever();
            m.Entity<Fornecedor>().HasKey(e => e.Id_Fornecedor);
            m.Entity<Intermediador>().HasKey(e => e.Id_Intermed);
            // Parametros rows are found by their Chave value, one row per key.
            m.Entity<Parametros>().HasKey(e => e.Chave);

            // Mercadorias
            m.Entity<M_Item>().HasKey(e => e.codbar);
            m.Entity<M_Item>().HasOne(e => e.Mercadoria).WithMany().HasForeignKey(e => e.id_merc);
            m.Entity<Mercadoria>().HasKey(e => e.id_merc);
            // Unidade is joined by its sigla, a text key, rather than by a numeric id.
            m.Entity<Mercadoria>().HasOne(e => e.Unidade).WithMany().HasForeignKey(e => e.sigla_unidade);
            m.Entity<Mercadoria>().HasOne(e => e.Aliquota).WithMany().HasForeignKey(e => e.id_aliq);
            m.Entity<Unidade>().HasKey(e => e.sigla_unidade);
            m.Entity<Aliquota>().HasKey(e => e.id_aliq);
            m.Entity<Aliquota>().Property(e => e.id_aliq).ValueGeneratedNever();
            m.Entity<M_SubItem>().HasKey(e => e.id_SubItem);
            m.Entity<ANP>().HasKey(e => e.Codigo);

            // Fiscal
            m.Entity<OperacoesFiscais>().HasKey(e => e.id_OperacaoFiscal);
            // An operation lists its groups through OperacoesFiscaisGrupos, and each of those rows
            // points to one GruposFiscais row, so operations and fiscal groups are linked
            // many-to-many through that table.
            m.Entity<OperacoesFiscais>().HasMany(e => e.OperacoesFiscaisGrupos).WithOne().HasForeignKey(e => e.id_OperacaoFiscal);
            m.Entity<OperacoesFiscaisGrupos>().HasKey(e => e.id_OperacaoGrupo);
            m.Entity<OperacoesFiscaisGrupos>().HasOne(e => e.GruposFiscais).WithMany().HasForeignKey(e => e.id_GrupoFiscal);
            m.Entity<GruposFiscais>().HasKey(e => e.id_GrupoFiscal);
            m.Entity<GruposFiscais>().Property(e => e.id_GrupoFiscal).ValueGeneratedNever();
            // Postal codes and IBGE municipalities are keyed by the code itself.
            m.Entity<TabelaCEP>().HasKey(e => e.CEP);
            m.Entity<MunicipiosIBGE>().HasKey(e => e.CodigoIBGE);

            // Movimentos de outros emissores (SAT, ECF, trocas) e boletos
            m.Entity<SAT_Pedido>().HasKey(e => e.id_SAT);
            m.Entity<SAT_Cliente>().HasKey(e => e.id_SAT);
            m.Entity<SAT_Item>().HasKey(e => e.id_SAT_Item);
            // SAT_Cliente shares id_SAT with its pedido, the same one-to-one pattern as
            // VendaCliente; CliVend does the same below with id_PedVend.
            m.Entity<SAT_Pedido>().HasOne(e => e.SAT_Cliente).WithOne().HasForeignKey<SAT_Cliente>(e => e.id_SAT);
            m.Entity<SAT_Pedido>().HasMany(e => e.SAT_Item).WithOne().HasForeignKey(e => e.id_SAT);
            m.Entity<PedVend>().HasKey(e => e.id_PedVend);
            m.Entity<CliVend>().HasKey(e => e.id_PedVend);
            m.Entity<IteVend>().HasKey(e => e.id_IteVend);
            m.Entity<FrmVend>().HasKey(e => e.id_FrmVend);
            m.Entity<PedVend>().HasOne(e => e.CliVend).WithOne().HasForeignKey<CliVend>(e => e.id_PedVend);
            m.Entity<PedVend>().HasMany(e => e.IteVend).WithOne().HasForeignKey(e => e.id_PedVend);
            m.Entity<PedVend>().HasMany(e => e.FrmVend).WithOne().HasForeignKey(e => e.id_PedVend);
            m.Entity<EmissorFiscal>().HasKey(e => e.id_emissor);
            m.Entity<Acertos>().HasKey(e => e.id_Acertos);
            m.Entity<AcertoItem>().HasKey(e => e.id_AcertoItem);
            // Settlement items hang off Acertos by id_Acertos.
            m.Entity<Acertos>().HasMany(e => e.AcertoItem).WithOne().HasForeignKey(e => e.id_Acertos);
            m.Entity<BoletoCFG>().HasKey(e => e.id_BoletoCFG);
        }
    }
}
