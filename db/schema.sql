-- FennoTra: tabelas do banco da loja (PostgreSQL).
-- Tabelas e colunas têm exatamente os nomes das classes e propriedades do EF (JetLojaDAL),
-- entre aspas. Valores monetários, quantidades e alíquotas: numeric(15,4), salvo o total da nota
-- ("TotalLiquido", numeric(15,2), que volta com 2 casas como no SQL Server). Textos são text, salvo
-- onde o programa limita o tamanho (Obs com 50, IE do transportador com 14).

-- Configurações chave/valor (JetLojaDAL.ParametrosSQL): emitente em "ESTABELECIMENTO.*"
CREATE TABLE "Parametros" (
    "Chave" varchar(100) PRIMARY KEY,
    "Valor" text
);

-- Cadastros -------------------------------------------------------------------------------------

CREATE TABLE "Cliente" (
    "Id_Cliente"      serial PRIMARY KEY,
    "inativa"         boolean NOT NULL DEFAULT false,
    "Fisica_Juridica" int NOT NULL DEFAULT 1,          -- 1 pessoa física, 2 jurídica
    "Cpf_Cnpj"        text,
    "Nome_Razao"      text,
    "Email"           text,
    "Rg_Inscricao"    text,
    "TipoIE"          int NOT NULL DEFAULT 0,          -- 0 não informado, 1 contribuinte, 2 isento, 9 não contribuinte
    "Insc_Municipal"  text,
    "Suframa"         text,
    "Cep"             text,
    "Endereco"        text,
    "Num_Endereco"    text,
    "Comp_Endereco"   text,
    "Bairro"          text,
    "CodMunicIBGE"    text,
    "Cidade"          text,
    "Estado"          text
);

CREATE TABLE "Fone_Cliente" (
    "id_Fone"       serial PRIMARY KEY,
    "Id_Cliente"    int NOT NULL REFERENCES "Cliente" ON DELETE CASCADE,
    "Tipo_Telefone" int NOT NULL DEFAULT 1,            -- o menor é o principal
    "Fone_Cliente1" text
);

CREATE TABLE "Funcionario" (
    "Id_Funcionario"   int PRIMARY KEY,
    "Nome_Funcionario" text NOT NULL
);

CREATE TABLE "AdministradoraCDC" (
    "CodAdmCDC" int PRIMARY KEY,
    "Nome"      text,
    "Cnpj"      text
);

CREATE TABLE "FormasPgto" (
    "CodForma"           int PRIMARY KEY,
    "DescForma"          text NOT NULL,
    "TipoFormaPagamento" int NOT NULL,                 -- tPag da SEFAZ
    "CodAdmCDC"          int REFERENCES "AdministradoraCDC",
    "tef"                int NOT NULL DEFAULT 0,
    "divida"             boolean NOT NULL DEFAULT false,
    "troca"              boolean NOT NULL DEFAULT false
);

CREATE TABLE "Fornecedor" (
    "Id_Fornecedor"   serial PRIMARY KEY,
    "Cpf_Cnpj"        text,
    "Nome_Fornecedor" text,
    "Rg_Inscricao"    text,
    "Endereco"        text,
    "Cidade"          text,
    "Estado"          text,
    "Transportadora"  boolean NOT NULL DEFAULT false
);

CREATE TABLE "Intermediador" (
    "Id_Intermed"     serial PRIMARY KEY,
    "Nome"            text NOT NULL,
    "CNPJ_Intermed"   text,
    "Id_CadIntTran"   text,
    "ResponsavelPgto" boolean NOT NULL DEFAULT true
);

-- Fiscal ----------------------------------------------------------------------------------------

CREATE TABLE "GruposFiscais" (
    "id_GrupoFiscal" int PRIMARY KEY,
    "GrupoFiscal"    text NOT NULL
);

CREATE TABLE "OperacoesFiscais" (
    "id_OperacaoFiscal" serial PRIMARY KEY,
    "OperacaoFiscal"    text NOT NULL,           -- natureza da operação
    "Tipo"              int NOT NULL DEFAULT 1,         -- 0 entrada, 1 saída
    "Finalidade"        int NOT NULL DEFAULT 1,         -- finNFe
    "Destino"           int NOT NULL DEFAULT -1         -- idDest; -1 = qualquer
);

-- valores numéricos < 0 = não informado
CREATE TABLE "OperacoesFiscaisGrupos" (
    "id_OperacaoGrupo"  serial PRIMARY KEY,
    "id_OperacaoFiscal" int NOT NULL REFERENCES "OperacoesFiscais" ON DELETE CASCADE,
    "id_GrupoFiscal"    int NOT NULL REFERENCES "GruposFiscais",
    "CFOP"              text,
    "ICMS_CST"          text,
    "ICMS_Aliq"         numeric(15,4) NOT NULL DEFAULT -1,
    "ICMS_ReduBC"       numeric(15,4) NOT NULL DEFAULT -1,
    "Simples_CSOSN"     text,
    "Simples_Aliq_Cred" numeric(15,4) NOT NULL DEFAULT -1,
    "ICMS_ST_Aliq"      numeric(15,4) NOT NULL DEFAULT -1,
    "ICMS_ST_IVA"       numeric(15,4) NOT NULL DEFAULT -1,
    "ICMS_ST_ReduBC"    numeric(15,4) NOT NULL DEFAULT -1,
    "IPI_CST"           text,
    "IPI_Aliq"          numeric(15,4) NOT NULL DEFAULT -1,
    "IPI_Enquad"        text,
    "PIS_CST"           text,
    "PIS_Aliq"          numeric(15,4) NOT NULL DEFAULT -1,
    "COFINS_CST"        text,
    "COFINS_Aliq"       numeric(15,4) NOT NULL DEFAULT -1,
    "InformacaoAd"      text
);

CREATE TABLE "MunicipiosIBGE" (
    "CodigoIBGE"    text PRIMARY KEY,
    "NomeMunicipio" text NOT NULL,
    "UF"            text NOT NULL
);

CREATE TABLE "TabelaCEP" (
    "CEP"                 text PRIMARY KEY,
    "Logradouro"          text,
    "Bairro"              text,
    "Cidade"              text,
    "UF"                  text,
    "CodigoMunicipioIBGE" text
);

CREATE TABLE "ANP" (
    "Codigo"    text PRIMARY KEY,
    "Descricao" text NOT NULL
);

-- Mercadorias -----------------------------------------------------------------------------------

CREATE TABLE "Unidade" (
    "sigla_unidade" text PRIMARY KEY,
    "q_decimal"     int NOT NULL DEFAULT 0             -- casas decimais da quantidade
);

CREATE TABLE "Aliquota" (
    "id_aliq"            int PRIMARY KEY,
    "tipo"               text NOT NULL DEFAULT 'ICMS',
    "cst"                text NOT NULL,           -- CST (2 ou 3 dígitos) ou CSOSN
    "Valor"              numeric(15,4) NOT NULL,
    "AliqOriginal"       numeric(15,4) NOT NULL DEFAULT 0,
    "reducao"            numeric(15,4),
    "AliqCreditoSimples" numeric(15,4),
    "inativa"            boolean NOT NULL DEFAULT false
);

CREATE TABLE "Mercadoria" (
    "id_merc"           serial PRIMARY KEY,
    "descricao"         text,
    "tipo"              text,                     -- M mercadoria, S/9 serviço, 4 produção própria
    "sigla_unidade"     text REFERENCES "Unidade",
    "venda"             numeric(15,4) NOT NULL DEFAULT 0,
    "p_decimal"         int NOT NULL DEFAULT 2,
    "clas_fisc"         text,                    -- NCM
    "clas_fisc_ex"      text,
    "cest"              text,
    "origem"            text,
    "id_aliq"           int REFERENCES "Aliquota",
    "id_GrupoFiscal"    int REFERENCES "GruposFiscais",
    "pis_cst"           text,
    "pis_aliq"          numeric(15,4),
    "cofins_cst"        text,
    "cofins_aliq"       numeric(15,4),
    "IcmsSTAliq"        numeric(15,4),
    "mva_original"      numeric(15,4),
    "pFCP"              numeric(15,4),
    "IcmsSTRetido"      numeric(15,4),
    "Cod_ANP_SIMP"      text,
    "ANP_Descricao"     text,
    "propria_terceiros" text                      -- P própria, T terceiros
);

CREATE TABLE "M_Item" (
    "codbar"     text PRIMARY KEY,
    "id_merc"    int NOT NULL REFERENCES "Mercadoria",
    "isGTIN"     boolean NOT NULL DEFAULT false,
    "referencia" text,
    "sub_item"   int NOT NULL DEFAULT 0                 -- 2 = combo
);

CREATE TABLE "M_SubItem" (
    "id_SubItem" serial PRIMARY KEY,
    "id_merc"    int NOT NULL REFERENCES "Mercadoria" ON DELETE CASCADE,   -- o combo
    "codbarsub"  text NOT NULL REFERENCES "M_Item",                 -- o componente
    "quant"      numeric(15,4) NOT NULL
);

-- Vendas / NF-e ---------------------------------------------------------------------------------

CREATE TABLE "Vendas" (
    "id_Venda"             serial PRIMARY KEY,
    "Numero"               int NOT NULL,                -- -1 = pré-NF-e
    "Serie"                text,
    "Modelo"               text,                  -- 55, 65, HO (homologação)
    "cNF"                  int,
    "CHV_NFE"              text,
    "ProtocoloAutorizacao" text,
    "cod_sit"              int,                         -- 0 digitação, -1 pré-NF-e, 100 emitida, 102 inutilizada, >= 200 rejeitada
    "dt_recebimento"       timestamp NOT NULL,
    "dt_nota"              timestamp,
    "DtRef"                timestamp,
    "dtModify"             timestamp,
    "NFe_XML"              text,
    "Desconto"             numeric(15,4),
    "Acrescimo"            numeric(15,4),
    "Despesas"             numeric(15,4) NOT NULL DEFAULT 0,
    "Frete"                numeric(15,4) NOT NULL DEFAULT 0,
    "Seguro"               numeric(15,4) NOT NULL DEFAULT 0,
    "TotalLiquido"         numeric(15,2),
    "ind_frt"              int,
    "ind_pgto"             int,
    "Emitente"             int NOT NULL DEFAULT 1,      -- tpNF: 0 entrada, 1 saída
    "finNFe_B25"           int NOT NULL DEFAULT 1,
    "indPres_B25b"         int NOT NULL DEFAULT 1,
    "idDest_B11a"          int NOT NULL DEFAULT 1,
    "indFinal_B25a"        boolean NOT NULL DEFAULT false,
    "NaturezaOp_B04"       text,
    "Id_Intermed"          int REFERENCES "Intermediador",
    "infAdFisco"           text,
    "infCpl"               text,
    "Obs"                  varchar(50),
    "Operator"             text,
    "Fatura_Numero"        text,
    "Fatura_ValorOrig"     numeric(15,4),
    "Fatura_Desconto"      numeric(15,4)
);
CREATE INDEX "IX_Vendas_Modelo_Serie_Numero" ON "Vendas" ("Modelo", "Serie", "Numero");

CREATE TABLE "VendaItens" (
    "id_VendaItem"       serial PRIMARY KEY,
    "id_Venda"           int NOT NULL REFERENCES "Vendas" ON DELETE CASCADE,
    "seq_item"           int NOT NULL,
    "codbar"             text,
    "CodmerNFe"          text,
    "Descricao"          text,
    "CFOP"               text,
    "cod_aliq"           text,
    "cod_vendedor"       int NOT NULL DEFAULT 0,
    "sigla_unid"         text,
    "quantidade"         numeric(15,4) NOT NULL,
    "ValorUnitario"      numeric(15,4),
    "SubTotal"           numeric(15,4) NOT NULL,
    "decimal_qtd"        int NOT NULL DEFAULT 0,
    "decimal_unit"       int,
    "Desconto"           numeric(15,4) NOT NULL DEFAULT 0,
    "DescontoRateio"     numeric(15,4) NOT NULL DEFAULT 0,
    "DespesasRateio"     numeric(15,4),
    "FreteRateio"        numeric(15,4),
    "SeguroRateio"       numeric(15,4),
    "ind_mov"            boolean NOT NULL DEFAULT true,
    "infAdProd"          text,
    "Obs"                varchar(50),
    "CanceladoItem"      boolean NOT NULL DEFAULT false,
    "Kit"                int NOT NULL DEFAULT 0,
    "ICMS_CST"           text,
    "ICMS_ALIQ"          numeric(15,4),
    "ICMS_VL"            numeric(15,4),
    "ICMS_VL_BC"         numeric(15,4),
    "pFcp"               numeric(15,4),
    "vBcFcp"             numeric(15,4),
    "vFcp"               numeric(15,4),
    "ICMS_ST_ModBC"      int,
    "ICMS_ST_Mva"        numeric(15,4),
    "ICMS_ALIQ_ST"       numeric(15,4),
    "ICMS_VL_BC_ST"      numeric(15,4),
    "ICMS_VL_ST"         numeric(15,4),
    "ICMS_ST_Redu"       numeric(15,4),
    "ICMS_ST_BcOrig"     numeric(15,4),
    "ICMS_ST_ValorOrig"  numeric(15,4),
    "ICMS_ST_BcDest"     numeric(15,4),
    "ICMS_ST_ValorDest"  numeric(15,4),
    "Fcp_ST_Bc"          numeric(15,4),
    "Fcp_ST_Aliq"        numeric(15,4),
    "Fcp_ST_Valor"       numeric(15,4),
    "Fcp_ST_AliqSuport"  numeric(15,4),
    "Fcp_ST_BcRetido"    numeric(15,4),
    "Fcp_ST_AliqRetido"  numeric(15,4),
    "Fcp_ST_ValorRetido" numeric(15,4),
    "vICMSSubstituto"    numeric(15,4),
    "IcmsEfet_pRed"      numeric(15,4),
    "IcmsEfet_BC"        numeric(15,4),
    "IcmsEfet_Aliq"      numeric(15,4),
    "IcmsEfet_Valor"     numeric(15,4),
    "pCredSN"            numeric(15,4),
    "vCredIcmsSN"        numeric(15,4),
    "IPI_CST"            text,
    "IPI_COD_ENQ"        text,
    "IPI_ALIQ"           numeric(15,4),
    "IPI_VL_BC"          numeric(15,4),
    "IPI_VL"             numeric(15,4),
    "vIpiDevol"          numeric(15,4),
    "pIpiDevol"          numeric(15,4),
    "PIS_CST"            text,
    "PIS_ALIQ"           numeric(15,4),
    "PIS_VL"             numeric(15,4),
    "PIS_VL_BC"          numeric(15,4),
    "COFINS_CST"         text,
    "COFINS_ALIQ"        numeric(15,4),
    "COFINS_VL"          numeric(15,4),
    "COFINS_VL_BC"       numeric(15,4),
    "vBcUfDest"          numeric(15,4),
    "pFcpUfDest"         numeric(15,4),
    "pIcmsUfDest"        numeric(15,4),
    "pIcmsInter"         numeric(15,4),
    "pIcmsInterPart"     numeric(15,4),
    "vFcpUfDest"         numeric(15,4),
    "vIcmsUfDest"        numeric(15,4),
    "vIcmsUfRemet"       numeric(15,4),
    "vBcFcpUfDest"       numeric(15,4)
);
CREATE INDEX "IX_VendaItens_id_Venda" ON "VendaItens" ("id_Venda");

-- pagamentos, duplicatas (CodForma '81') e troco (Valor negativo), na ordem do id
CREATE TABLE "VendaPag" (
    "id_VendaPag"        serial PRIMARY KEY,
    "id_Venda"           int NOT NULL REFERENCES "Vendas" ON DELETE CASCADE,
    "CodForma"           text,
    "TipoFormaPagamento" int NOT NULL DEFAULT 1,
    "Valor"              numeric(15,4) NOT NULL,
    "Vencimento"         timestamp,
    "AutorizacaoNSU"     text,
    "BandeiraCartao"     text,
    "CodAdmCDC"          int,
    "TEF"                int NOT NULL DEFAULT 0,
    "Divida"             boolean NOT NULL DEFAULT false,
    "Troca"              boolean NOT NULL DEFAULT false,
    "obs"                varchar(50),
    "CadastrarCheque"    boolean NOT NULL DEFAULT false,
    "ConsultarCheque"    boolean NOT NULL DEFAULT false,
    "ContraVale"         boolean NOT NULL DEFAULT false
);
CREATE INDEX "IX_VendaPag_id_Venda" ON "VendaPag" ("id_Venda");

CREATE TABLE "VendaRef" (
    "id_VendaRef" serial PRIMARY KEY,
    "id_Venda"    int NOT NULL REFERENCES "Vendas" ON DELETE CASCADE,
    "ChaveNFeRef" text,
    "EcfCOO"      int,
    "EcfSeq"      int,
    "EcfModelo"   text
);
CREATE INDEX "IX_VendaRef_id_Venda" ON "VendaRef" ("id_Venda");

CREATE TABLE "VendaCliente" (
    "id_Venda"           int PRIMARY KEY REFERENCES "Vendas" ON DELETE CASCADE,
    "id_cliente"         int,                           -- "Cliente"."Id_Cliente"
    "cpf_cnpj"           text,
    "nome_razao"         text,
    "email"              text,
    "Endereco"           text,
    "Entrega_CpfCnpj"    text,
    "Entrega_NomeRazao"  text,
    "Entrega_Email"      text,
    "Entrega_IE"         text,
    "Entrega_CEP"        text,
    "Entrega_Bairro"     text,
    "Entrega_CodMunic"   text,
    "Entrega_Complemen"  text,
    "Entrega_Logradouro" text,
    "Entrega_Numero"     text,
    "Entrega_UF"         text,
    "Entrega_Cidade"     text,
    "Entrega_Telefone"   text
);

CREATE TABLE "VendaTransp" (
    "id_Venda"  int PRIMARY KEY REFERENCES "Vendas" ON DELETE CASCADE,
    "Cpf_Cnpj"  text,
    "Nome"      text,
    "IE"        varchar(14),
    "Endereco"  text,
    "Municipio" text,
    "UF"        text,
    "veicPlaca" text,
    "veicRNTC"  text,
    "veicUF"    text,
    "qVol"      int,
    "esp"       text,
    "marca"     text,
    "nVol"      text,
    "pesoL"     numeric(15,4),
    "pesoB"     numeric(15,4)
);

CREATE TABLE "VendasCancelamento" (
    "ID"              serial PRIMARY KEY,
    "IdNotaCancelada" int NOT NULL REFERENCES "Vendas" ON DELETE CASCADE,
    "IdCancelamento"  text,                      -- "ID110111..." (vazio = sem evento)
    "Justificativa"   text,
    "Protocolo"       text,
    "XmlCancelamento" text,
    "XmlProtocolo"    text,
    "Modelo"          text,
    "DataHora"        timestamp,
    "PDC_Sync"        boolean NOT NULL DEFAULT false
);
CREATE INDEX "IX_VendasCancelamento_IdNotaCancelada" ON "VendasCancelamento" ("IdNotaCancelada");

CREATE TABLE "VendaCartaCorrecao" (
    "id_carta"  serial PRIMARY KEY,
    "id_venda"  int NOT NULL REFERENCES "Vendas" ON DELETE CASCADE,
    "seq_Carta" int NOT NULL,
    "Id_CCe"    text,
    "Texto"     text,
    "XmlCarta"  text,
    "Protocolo" text,
    "DataHora"  timestamp NOT NULL,
    UNIQUE ("id_venda", "seq_Carta")
);

-- Movimentos de outros emissores (importados para a NF-e) --------------------------------------

CREATE TABLE "SAT_Pedido" (
    "id_SAT"        serial PRIMARY KEY,
    "DT_DOC"        timestamp NOT NULL,
    "COD_SIT"       int NOT NULL DEFAULT 0,             -- 0 normal, 2 a 5 cancelado
    "NUM_CFE"       text,
    "CHV_SAT"       text,                        -- "CFe" + chave de 44 dígitos
    "Total_Liquido" numeric(15,4) NOT NULL,
    "VL_DESC"       numeric(15,4),
    "VL_ACRES"      numeric(15,4)
);

CREATE TABLE "SAT_Cliente" (
    "id_SAT"     int PRIMARY KEY REFERENCES "SAT_Pedido" ON DELETE CASCADE,
    "id_cliente" int,
    "cpf_cnpj"   text,
    "nome_razao" text,
    "Endereco"   text
);

CREATE TABLE "SAT_Item" (
    "id_SAT_Item"   serial PRIMARY KEY,
    "id_SAT"        int NOT NULL REFERENCES "SAT_Pedido" ON DELETE CASCADE,
    "codbar"        text,
    "cod_vendedor"  int,
    "quantidade"    numeric(15,4) NOT NULL,
    "ValorUnitario" numeric(15,4) NOT NULL,
    "Desconto"      numeric(15,4),
    "Cancelado"     boolean NOT NULL DEFAULT false,
    "Kit"           int NOT NULL DEFAULT 0,
    "Obs"           text
);

CREATE TABLE "EmissorFiscal" (
    "id_emissor"     varchar(8) PRIMARY KEY,
    "NumeroSeqDoECF" int NOT NULL
);

CREATE TABLE "PedVend" (
    "id_PedVend"    serial PRIMARY KEY,
    "id_emissor"    varchar(8) NOT NULL,                -- sempre 8 caracteres
    "coo"           int NOT NULL,
    "cro"           int NOT NULL,
    "Data_Inicio"   timestamp NOT NULL,
    "total_liquido" numeric(15,4) NOT NULL,
    "desconto"      numeric(15,4) NOT NULL DEFAULT 0,
    "acrescimo"     numeric(15,4) NOT NULL DEFAULT 0,
    "cancelado"     text NOT NULL DEFAULT 'N',
    UNIQUE ("id_emissor", "coo", "cro")
);

CREATE TABLE "CliVend" (
    "id_PedVend" int PRIMARY KEY REFERENCES "PedVend" ON DELETE CASCADE,
    "id_cliente" int,
    "cpf_cnpj"   text,
    "nome_razao" text,
    "endereco"   text
);

CREATE TABLE "IteVend" (
    "id_IteVend"    serial PRIMARY KEY,
    "id_PedVend"    int NOT NULL REFERENCES "PedVend" ON DELETE CASCADE,
    "codbar"        text,
    "cod_vendedor"  int NOT NULL DEFAULT 0,
    "qtd"           numeric(15,4) NOT NULL,
    "valorunitario" numeric(15,4) NOT NULL,
    "desconto"      numeric(15,4) NOT NULL DEFAULT 0,
    "cancelamento"  text NOT NULL DEFAULT 'N',
    "obs"           text
);

CREATE TABLE "FrmVend" (
    "id_FrmVend" serial PRIMARY KEY,
    "id_PedVend" int NOT NULL REFERENCES "PedVend" ON DELETE CASCADE,
    "codforma"   text,
    "descforma"  text,
    "valor"      numeric(15,4) NOT NULL,
    "Divida"     boolean NOT NULL DEFAULT false,
    "Troca"      boolean NOT NULL DEFAULT false,
    "TEF"        int NOT NULL DEFAULT 0,
    "obs"        text
);

CREATE TABLE "Acertos" (
    "id_Acertos"      serial PRIMARY KEY,
    "Data"            timestamp NOT NULL,
    "Tipo"            text NOT NULL,             -- "Troca..." = troca/devolução
    "Cpf_Cnpj"        text,
    "Cancelado"       boolean NOT NULL DEFAULT false,
    "CHV_NFE_Devolve" text
);

CREATE TABLE "AcertoItem" (
    "id_AcertoItem" serial PRIMARY KEY,
    "id_Acertos"    int NOT NULL REFERENCES "Acertos" ON DELETE CASCADE,
    "codbar"        text,
    "qtd"           numeric(15,4) NOT NULL,
    "ValorUnitario" numeric(15,4)
);

CREATE TABLE "BoletoCFG" (
    "id_BoletoCFG"    serial PRIMARY KEY,
    "DescricaoCFG"    text,
    "banco"           int NOT NULL,
    "agencia"         text,
    "agenciaDV"       text,
    "conta"           text,
    "contaDV"         text,
    "carteira"        text,
    "carteiraTipo"    int NOT NULL DEFAULT 0,
    "CnabTipo"        int NOT NULL DEFAULT 0,
    "pastaArqRemessa" text,
    "pastaArqRetorno" text,
    "CfgDetalhada"    text                               -- JSON de clBoletoCFG
);

-- Tabelas lidas pelo WelroRelDAL ----------------------------------------------------------------

-- IBPT ("De Olho no Imposto") por NCM; "Ex" = '' quando não há exceção
CREATE TABLE "DeOlhoNoImposto" (
    "Ncm"       text NOT NULL,
    "Ex"        text NOT NULL DEFAULT '',
    "Descricao" text,
    "DtInicio"  date,
    "DtFim"     date,
    PRIMARY KEY ("Ncm", "Ex")
);

-- alíquotas de ICMS por UF de origem e destino; origem = destino é a alíquota interna
CREATE TABLE "Tabela_AliquotaIterestadual" (
    "UF_Origem"  text NOT NULL,
    "UF_Destino" text NOT NULL,
    "Aliquota"   numeric(15,4) NOT NULL,
    PRIMARY KEY ("UF_Origem", "UF_Destino")
);
