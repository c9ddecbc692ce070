/*
 * Plain data classes for the store's master records: customers and their phones, employees,
 * payment forms and their administrators, suppliers, intermediaries and key/value settings. They
 * hold no logic: apart from Cliente's constructor, every member is an auto-property that keeps its
 * type's default until set. Classes refer to each other by int codes, except Cliente, which also
 * holds a collection of its phone rows.
 */
using System.Collections.Generic;

namespace JetLojaDAL
{
    public partial class Cliente
    {
        public Cliente()
        {
            // Starting with an empty list lets callers add phones to a new Cliente at once;
            // without it Fone_Cliente would be null and Add would throw.
            Fone_Cliente = new List<Fone_Cliente>();
        }

        public int Id_Cliente { get; set; }
        /// <summary>
        /// Defaults to false, so a newly built Cliente is not marked inactive.
        /// </summary>
        public bool inativa { get; set; }
        /// <summary>1 = pessoa física, 2 = pessoa jurídica.</summary>
        public int Fisica_Juridica { get; set; }
        /// <summary>
        /// Kept as text for both kinds of person, which preserves leading zeros; Fisica_Juridica
        /// tells which kind of document it holds.
        /// </summary>
        public string Cpf_Cnpj { get; set; }
        public string Nome_Razao { get; set; }
        public string Email { get; set; }
        public string Rg_Inscricao { get; set; }
        /// <summary>indIEDest: 0 não informado, 1 contribuinte, 2 isento, 9 não contribuinte.</summary>
        public int TipoIE { get; set; }
        public string Insc_Municipal { get; set; }
        public string Suframa { get; set; }
        public string Cep { get; set; }
        public string Endereco { get; set; }
        public string Num_Endereco { get; set; }
        public string Comp_Endereco { get; set; }
        public string Bairro { get; set; }
        /// <summary>
        /// Same string form as TabelaCEP.CodigoMunicipioIBGE and MunicipiosIBGE.CodigoIBGE, so they
        /// compare without conversion.
        /// </summary>
        public string CodMunicIBGE { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }

        public virtual ICollection<Fone_Cliente> Fone_Cliente { get; set; }
    }

    /// <summary>Telefone do cliente; o de menor Tipo_Telefone é o principal.</summary>
    public partial class Fone_Cliente
    {
        public int id_Fone { get; set; }
        public int Id_Cliente { get; set; }
        public int Tipo_Telefone { get; set; }
        /// <summary>
        /// Has a trailing 1 because C# forbids a member named like its enclosing class
        /// Fone_Cliente.
        /// </summary>
        public string Fone_Cliente1 { get; set; }
    }

    public partial class Funcionario
    {
        public int Id_Funcionario { get; set; }
        public string Nome_Funcionario { get; set; }
    }

    /// <summary>Forma de pagamento; TipoFormaPagamento é o tPag da SEFAZ.</summary>
    public partial class FormasPgto
    {
        /// <summary>
        /// An int here, while FrmVend.codforma and VendaPag.CodForma hold the code as a string, so
        /// matching them needs a conversion.
        /// </summary>
        public int CodForma { get; set; }
        public string DescForma { get; set; }
        public int TipoFormaPagamento { get; set; }
        /// <summary>
        /// Nullable: null means the form has no AdministradoraCDC; otherwise it holds that class's
        /// CodAdmCDC.
        /// </summary>
        public int? CodAdmCDC { get; set; }
        public int tef { get; set; }
        public bool divida { get; set; }
        public bool troca { get; set; }
    }

    /// <summary>Administradora de cartão / CDC das formas de pagamento.</summary>
    public partial class AdministradoraCDC
    {
        public int CodAdmCDC { get; set; }
        public string Nome { get; set; }
        public string Cnpj { get; set; }
    }

    public partial class Fornecedor
    {
        public int Id_Fornecedor { get; set; }
        public string Cpf_Cnpj { get; set; }
        public string Nome_Fornecedor { get; set; }
        public string Rg_Inscricao { get; set; }
        public string Endereco { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public bool Transportadora { get; set; }
    }

    /// <summary>Intermediador da transação (marketplace).</summary>
    public partial class Intermediador
    {
        public int Id_Intermed { get; set; }
        public string Nome { get; set; }
        public string CNPJ_Intermed { get; set; }
        public string Id_CadIntTran { get; set; }
        public bool ResponsavelPgto { get; set; }
    }

    /// <summary>Configuração chave/valor (lida por ParametrosSQL).</summary>
    public partial class Parametros
    {
        public string Chave { get; set; }
        /// <summary>
        /// Stored as text and never converted here, so a numeric or boolean setting must be parsed
        /// by whoever reads it.
        /// </summary>
        public string Valor { get; set; }
    }
}
