using System.Collections.Generic;
using System.Linq;
using JetLojaDAL.DAL;
using Microsoft.EntityFrameworkCore;

namespace JetLojaDAL.Forms
{
    /// <summary>Pesquisa de clientes ativos por código, nome ou CPF/CNPJ.</summary>
    public class BuscaClientes : BuscaBase
    {
        /// <summary>Cliente escolhido; null se a tela foi fechada sem escolha.</summary>
        public Cliente cliente;

        /// <param name="origem">Título da tela (quem pediu a pesquisa).</param>
        public BuscaClientes(string origem) : base(origem, "Código", "Nome / Razão social", "CPF / CNPJ", "Cidade", "UF")
        {
            Pesos(60, 300, 140, 140, 40);
        }

        protected override void Pesquisar(string filtro)
        {
            int codigo = Codigo(filtro);
            using (Entities db = new Entities())
                foreach (Cliente c in db.Cliente.AsNoTracking()
                    .Where(c => !c.inativa && (c.Nome_Razao.ToUpper().Contains(filtro) || c.Cpf_Cnpj.Contains(filtro) || c.Id_Cliente == codigo))
                    .OrderBy(c => c.Nome_Razao).Take(Limite))
                    Adicionar(c, c.Id_Cliente, c.Nome_Razao, c.Cpf_Cnpj, c.Cidade, c.Estado);
        }

        protected override void Escolher(object item)
        {
            cliente = (Cliente)item;
        }
    }

    /// <summary>Pesquisa de fornecedores (ou só transportadoras) por código, nome ou CPF/CNPJ.</summary>
    public class BuscaFornecedor : BuscaBase
    {
        /// <summary>Com true, lista só as transportadoras.</summary>
        public bool Transportadora { get; set; }

        /// <summary>Fornecedor escolhido; null se a tela foi fechada sem escolha.</summary>
        public Fornecedor fornecedor;

        public BuscaFornecedor() : base("Pesquisa de fornecedores", "Código", "Nome / Razão social", "CPF / CNPJ", "Cidade", "UF")
        {
            Pesos(60, 300, 140, 140, 40);
        }

        protected override void Pesquisar(string filtro)
        {
            int codigo = Codigo(filtro);
            bool transportadora = Transportadora;
            using (Entities db = new Entities())
                foreach (Fornecedor f in db.Fornecedor.AsNoTracking()
                    .Where(f => (!transportadora || f.Transportadora)
                                && (f.Nome_Fornecedor.ToUpper().Contains(filtro) || f.Cpf_Cnpj.Contains(filtro) || f.Id_Fornecedor == codigo))
                    .OrderBy(f => f.Nome_Fornecedor).Take(Limite))
                    Adicionar(f, f.Id_Fornecedor, f.Nome_Fornecedor, f.Cpf_Cnpj, f.Cidade, f.Estado);
        }

        protected override void Escolher(object item)
        {
            fornecedor = (Fornecedor)item;
        }
    }

    /// <summary>Pesquisa de vendedores (funcionários) por código ou nome.</summary>
    public class BuscaVendedor : BuscaBase
    {
        /// <summary>Código do vendedor escolhido; 0 se a tela foi fechada sem escolha.</summary>
        public int codigo;

        public BuscaVendedor() : base("Pesquisa de vendedores", "Código", "Nome")
        {
            Pesos(60, 400);
        }

        protected override void Pesquisar(string filtro)
        {
            int cod = Codigo(filtro);
            using (Entities db = new Entities())
                foreach (Funcionario f in db.Funcionario.AsNoTracking()
                    .Where(f => f.Nome_Funcionario.ToUpper().Contains(filtro) || f.Id_Funcionario == cod)
                    .OrderBy(f => f.Nome_Funcionario).Take(Limite))
                    Adicionar(f, f.Id_Funcionario.ToString("00"), f.Nome_Funcionario);
        }

        protected override void Escolher(object item)
        {
            codigo = ((Funcionario)item).Id_Funcionario;
        }
    }

    /// <summary>
    /// Pesquisa das operações fiscais que servem para a nota: mesmo tipo, destino e finalidade
    /// (uma operação com -1 num deles serve para qualquer valor).
    /// </summary>
    public class BuscaOperacoesFiscais : BuscaBase
    {
        private readonly int tipo, destino, finalidade;
        private List<daoOperacoesFiscais.Operacao> operacoes;

        /// <summary>Operação escolhida (com os grupos); null se a tela foi fechada sem escolha.</summary>
        public daoOperacoesFiscais.Operacao operacaoFiscal;

        public BuscaOperacoesFiscais(int tipo, int destino, int finalidade)
            : base("Pesquisa de operações fiscais", "Código", "Operação fiscal")
        {
            this.tipo = tipo;
            this.destino = destino;
            this.finalidade = finalidade;
            Pesos(60, 500);
        }

        protected override void Pesquisar(string filtro)
        {
            if (operacoes == null)
                operacoes = daoOperacoesFiscais.ListarOperacoesFiscais()
                    .Where(o => (o.Tipo == -1 || o.Tipo == tipo) && (o.Destino == -1 || o.Destino == destino) && (o.Finalidade == -1 || o.Finalidade == finalidade))
                    .ToList();
            int codigo = Codigo(filtro);
            foreach (daoOperacoesFiscais.Operacao o in operacoes.Where(o => (o.OperacaoFiscal ?? "").ToUpper().Contains(filtro) || o.id_OperacaoFiscal == codigo))
                Adicionar(o, o.id_OperacaoFiscal, o.OperacaoFiscal);
        }

        protected override void Escolher(object item)
        {
            operacaoFiscal = (daoOperacoesFiscais.Operacao)item;
        }
    }

    /// <summary>Pesquisa de municípios do IBGE por nome, código ou UF.</summary>
    public class BuscaMunicipioIBGE : BuscaBase
    {
        /// <summary>Município escolhido; null se a tela foi fechada sem escolha.</summary>
        public daoCEP.MunicipioIBGE municipio;

        public BuscaMunicipioIBGE() : base("Pesquisa de municípios (IBGE)", "Código IBGE", "Município", "UF")
        {
            Pesos(100, 400, 40);
        }

        protected override void Pesquisar(string filtro)
        {
            using (Entities db = new Entities())
                foreach (MunicipiosIBGE m in db.MunicipiosIBGE.AsNoTracking()
                    .Where(m => m.NomeMunicipio.ToUpper().Contains(filtro) || m.CodigoIBGE.StartsWith(filtro) || m.UF == filtro)
                    .OrderBy(m => m.NomeMunicipio).ThenBy(m => m.UF).Take(Limite))
                    Adicionar(new daoCEP.MunicipioIBGE() { CodigoIBGE = m.CodigoIBGE, NomeMunicipio = m.NomeMunicipio }, m.CodigoIBGE, m.NomeMunicipio, m.UF);
        }

        protected override void Escolher(object item)
        {
            municipio = (daoCEP.MunicipioIBGE)item;
        }
    }

    /// <summary>Pesquisa das formas de pagamento por código ou descrição.</summary>
    public class BuscaFormaPagamento : BuscaBase
    {
        private List<FormasPgto> formas;

        /// <summary>Código da forma escolhida ("00"); vazio se a tela foi fechada sem escolha.</summary>
        public string CodigoSelecionado;

        public BuscaFormaPagamento() : base("Pesquisa de formas de pagamento", "Código", "Descrição")
        {
            Pesos(60, 400);
        }

        protected override void Pesquisar(string filtro)
        {
            if (formas == null) formas = daoFormasPgto.BuscaFormaPagamento().ToList();
            int codigo = Codigo(filtro);
            foreach (FormasPgto f in formas.Where(f => (f.DescForma ?? "").ToUpper().Contains(filtro) || f.CodForma == codigo))
                Adicionar(f, f.CodForma.ToString("00"), f.DescForma);
        }

        protected override void Escolher(object item)
        {
            CodigoSelecionado = ((FormasPgto)item).CodForma.ToString("00");
        }
    }
}
