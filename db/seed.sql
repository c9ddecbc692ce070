-- FennoTra: dados mínimos (inventados) para usar o programa e os testes.
-- Documentos (CPF, CNPJ, IE, GTIN, chave do SAT) têm dígitos verificadores válidos.

-- Emitente: papelaria em São Paulo (chaves "ESTABELECIMENTO.*" lidas pelo programa e pelo integrador)
INSERT INTO "Parametros" ("Chave", "Valor") VALUES
    ('ESTABELECIMENTO.CNPJ',           '41827365000171'),
    ('ESTABELECIMENTO.RAZAOSOCIAL',    'PAPELARIA FENNO COMERCIO LTDA'),
    ('ESTABELECIMENTO.NOMEFANTASIA',   'PAPELARIA FENNO'),
    ('ESTABELECIMENTO.IE',             '118432970018'),
    ('ESTABELECIMENTO.IM',             '48213907'),
    ('ESTABELECIMENTO.REGIME_TRIBUT',  '3'),
    ('ESTABELECIMENTO.CEP',            '01305000'),
    ('ESTABELECIMENTO.ENDERECO',       'RUA AUGUSTA'),
    ('ESTABELECIMENTO.NUMERO',         '1520'),
    ('ESTABELECIMENTO.COMPLEMENTO',    'LOJA 2'),
    ('ESTABELECIMENTO.BAIRRO',         'CONSOLACAO'),
    ('ESTABELECIMENTO.ESTADO',         'SP'),
    ('ESTABELECIMENTO.COD_MUNIC_IBGE', '3550308'),
    ('ESTABELECIMENTO.MUNICIPIO',      'São Paulo'),
    ('ESTABELECIMENTO.FONE',           '1132567890'),
    ('ESTABELECIMENTO.CNAE',           '4761003'),
    ('ESTABELECIMENTO.IE_SUBST',       '');

-- Municípios e CEPs
INSERT INTO "MunicipiosIBGE" ("CodigoIBGE", "NomeMunicipio", "UF") VALUES
    ('3550308', 'São Paulo', 'SP'),
    ('3304557', 'Rio de Janeiro', 'RJ'),
    ('3106200', 'Belo Horizonte', 'MG');

INSERT INTO "TabelaCEP" ("CEP", "Logradouro", "Bairro", "Cidade", "UF", "CodigoMunicipioIBGE") VALUES
    ('01305000', 'RUA AUGUSTA', 'CONSOLACAO', 'São Paulo', 'SP', '3550308'),
    ('01310100', 'AVENIDA PAULISTA', 'BELA VISTA', 'São Paulo', 'SP', '3550308'),
    ('20040002', 'AVENIDA RIO BRANCO', 'CENTRO', 'Rio de Janeiro', 'RJ', '3304557'),
    ('30130001', 'AVENIDA AFONSO PENA', 'CENTRO', 'Belo Horizonte', 'MG', '3106200');

-- Alíquota interna de ICMS por UF (origem = destino)
INSERT INTO "Tabela_AliquotaIterestadual" ("UF_Origem", "UF_Destino", "Aliquota") VALUES
    ('AC','AC',19), ('AL','AL',19), ('AM','AM',20), ('AP','AP',18), ('BA','BA',20.5), ('CE','CE',20),
    ('DF','DF',20), ('ES','ES',17), ('GO','GO',19), ('MA','MA',23), ('MG','MG',18), ('MS','MS',17),
    ('MT','MT',17), ('PA','PA',19), ('PB','PB',20), ('PE','PE',20.5), ('PI','PI',22.5), ('PR','PR',19.5),
    ('RJ','RJ',20), ('RN','RN',20), ('RO','RO',19.5), ('RR','RR',20), ('RS','RS',17), ('SC','SC',17),
    ('SE','SE',20), ('SP','SP',18), ('TO','TO',20);

-- Cadastros
INSERT INTO "Funcionario" ("Id_Funcionario", "Nome_Funcionario") VALUES (1, 'JOSE CARLOS VENDEDOR');

INSERT INTO "AdministradoraCDC" ("CodAdmCDC", "Nome", "Cnpj") VALUES (1, 'REDE CARTOES EXEMPLO S.A.', '62308159000125');

INSERT INTO "FormasPgto" ("CodForma", "DescForma", "TipoFormaPagamento", "CodAdmCDC", "tef", "divida", "troca") VALUES
    (1,  'DINHEIRO',          1,  NULL, 0, false, false),
    (3,  'CARTAO DE CREDITO', 3,  1,    0, false, false),
    (4,  'CARTAO DE DEBITO',  4,  1,    0, false, false),
    (15, 'BOLETO',            15, NULL, 0, true,  false),
    (99, 'OUTROS',            99, NULL, 0, false, false);

INSERT INTO "Cliente" ("Id_Cliente", "Fisica_Juridica", "Cpf_Cnpj", "Nome_Razao", "Email", "Rg_Inscricao", "TipoIE",
                       "Cep", "Endereco", "Num_Endereco", "Comp_Endereco", "Bairro", "CodMunicIBGE", "Cidade", "Estado") VALUES
    (1, 1, '39478512609', 'MARIA APARECIDA DOS SANTOS', 'maria.santos@exemplo.com.br', '', 9,
        '01310100', 'AVENIDA PAULISTA', '1000', 'APTO 52', 'BELA VISTA', '3550308', 'São Paulo', 'SP'),
    (2, 2, '27564918000110', 'COMERCIAL HORIZONTE LTDA', 'compras@horizonte.exemplo.com.br', '0625273840073', 1,
        '30130001', 'AVENIDA AFONSO PENA', '1500', 'SALA 301', 'CENTRO', '3106200', 'Belo Horizonte', 'MG'),
    (3, 1, '52819637400', 'JOAO PEDRO OLIVEIRA', 'joao.oliveira@exemplo.com.br', '', 9,
        '20040002', 'AVENIDA RIO BRANCO', '156', '', 'CENTRO', '3304557', 'Rio de Janeiro', 'RJ');

INSERT INTO "Fone_Cliente" ("Id_Cliente", "Tipo_Telefone", "Fone_Cliente1") VALUES
    (1, 1, '11987654321'),
    (2, 1, '3132221100'),
    (3, 1, '21998761234');

INSERT INTO "Fornecedor" ("Id_Fornecedor", "Cpf_Cnpj", "Nome_Fornecedor", "Rg_Inscricao", "Endereco", "Cidade", "Estado", "Transportadora") VALUES
    (1, '30618247000137', 'TRANSPORTES RAPIDO PAULISTA LTDA', '274901643032', 'RUA DO GASOMETRO, 350', 'São Paulo', 'SP', true);

INSERT INTO "Intermediador" ("Id_Intermed", "Nome", "CNPJ_Intermed", "Id_CadIntTran", "ResponsavelPgto") VALUES
    (1, 'MARKETPLACE EXEMPLO LTDA', '51937462000170', 'papelariafenno', true);

-- Operações fiscais
INSERT INTO "GruposFiscais" ("id_GrupoFiscal", "GrupoFiscal") VALUES
    (1, 'Tributado'),
    (2, 'Tributado com ST');

INSERT INTO "OperacoesFiscais" ("id_OperacaoFiscal", "OperacaoFiscal", "Tipo", "Finalidade", "Destino") VALUES
    (1, 'VENDA DE MERCADORIA', 1, 1, 1),
    (2, 'VENDA DE MERCADORIA INTERESTADUAL', 1, 1, 2);

INSERT INTO "OperacoesFiscaisGrupos" ("id_OperacaoFiscal", "id_GrupoFiscal", "CFOP", "ICMS_CST", "ICMS_Aliq", "Simples_CSOSN", "PIS_CST", "COFINS_CST") VALUES
    (1, 1, '5102', '00', -1, '102', '01', '01'),
    (1, 2, '5405', '60', 0,  '500', '01', '01'),
    (2, 1, '6102', '00', 12, '102', '01', '01'),
    (2, 2, '6404', '60', 0,  '500', '01', '01');

-- Mercadorias
INSERT INTO "Unidade" ("sigla_unidade", "q_decimal") VALUES
    ('UN', 0), ('PC', 0), ('CX', 0), ('KG', 3), ('LT', 3);

-- cst: CST do ICMS com 2 dígitos, CSOSN com 3
INSERT INTO "Aliquota" ("id_aliq", "tipo", "cst", "Valor", "AliqOriginal", "reducao", "AliqCreditoSimples") VALUES
    (1, 'ICMS', '00',  18, 0,  NULL,    NULL),
    (2, 'ICMS', '00',  12, 0,  NULL,    NULL),
    (3, 'ICMS', '00',  7,  0,  NULL,    NULL),
    (4, 'ICMS', '20',  12, 18, 33.3333, NULL),
    (5, 'ICMS', '60',  0,  0,  NULL,    NULL),
    (6, 'ICMS', '40',  0,  0,  NULL,    NULL),
    (7, 'ICMS', '102', 0,  0,  NULL,    NULL),
    (8, 'ICMS', '500', 0,  0,  NULL,    NULL);

INSERT INTO "ANP" ("Codigo", "Descricao") VALUES
    ('320102001', 'GASOLINA C COMUM'),
    ('820101034', 'OLEO DIESEL B S10 - COMUM'),
    ('210203001', 'GLP');

INSERT INTO "Mercadoria" ("id_merc", "descricao", "tipo", "sigla_unidade", "venda", "p_decimal", "clas_fisc", "cest", "origem",
                          "id_aliq", "id_GrupoFiscal", "pis_cst", "pis_aliq", "cofins_cst", "cofins_aliq", "propria_terceiros") VALUES
    (1, 'CANETA ESFEROGRAFICA AZUL',         'M', 'UN', 2.50,  2, '96081000', NULL,      '0', 1, 1, '01', 1.65, '01', 7.60, 'T'),
    (2, 'CADERNO UNIVERSITARIO 10 MATERIAS', 'M', 'UN', 24.90, 2, '48202000', NULL,      '0', 1, 1, '01', 1.65, '01', 7.60, 'T'),
    (3, 'REFRIGERANTE COLA 2L',              'M', 'UN', 8.99,  2, '22021000', '0301100', '0', 5, 2, '01', 1.65, '01', 7.60, 'T'),
    (4, 'FEIJAO CARIOCA TIPO 1',             'M', 'KG', 9.80,  2, '07133319', NULL,      '0', 3, 1, '01', 1.65, '01', 7.60, 'T'),
    (5, 'KIT ESCOLAR (2 CANETAS + CADERNO)', 'M', 'UN', 29.90, 2, '48202000', NULL,      '0', 1, 1, '01', 1.65, '01', 7.60, 'T');

INSERT INTO "M_Item" ("codbar", "id_merc", "isGTIN", "referencia", "sub_item") VALUES
    ('7896543200013', 1, true,  'CAN-AZ', 0),
    ('7896543200020', 2, true,  'CAD-10', 0),
    ('7896543200037', 3, true,  'REF-2L', 0),
    ('1001',          4, false, 'FEI-KG', 0),
    ('7896543200044', 5, true,  'KIT-ESC', 2);

INSERT INTO "M_SubItem" ("id_merc", "codbarsub", "quant") VALUES
    (5, '7896543200013', 2),
    (5, '7896543200020', 1);

-- IBPT (vigência relativa à carga do banco)
INSERT INTO "DeOlhoNoImposto" ("Ncm", "Ex", "Descricao", "DtInicio", "DtFim") VALUES
    ('96081000', '', 'Canetas esferográficas',                             CURRENT_DATE - 30, CURRENT_DATE + 365),
    ('48202000', '', 'Cadernos',                                           CURRENT_DATE - 30, CURRENT_DATE + 365),
    ('22021000', '', 'Águas, incluídas as minerais e gaseificadas, adicionadas de açúcar ou aromatizadas', CURRENT_DATE - 30, CURRENT_DATE + 365),
    ('07133319', '', 'Feijão comum, outros',                               CURRENT_DATE - 30, CURRENT_DATE + 365);

-- Movimentos de hoje para o diálogo de importação
-- pré-NF-e (Numero -1, cod_sit -1)
INSERT INTO "Vendas" ("id_Venda", "Numero", "Serie", "Modelo", "cod_sit", "dt_recebimento", "DtRef", "Emitente", "finNFe_B25",
                      "indPres_B25b", "idDest_B11a", "indFinal_B25a", "TotalLiquido", "ind_frt", "ind_pgto", "Operator") VALUES
    (1, -1, '1', '55', -1, CURRENT_DATE + TIME '08:30', CURRENT_DATE + TIME '08:30', 1, 1, 1, 1, true, 49.80, 9, 0, 'PDV');
INSERT INTO "VendaCliente" ("id_Venda", "id_cliente", "cpf_cnpj", "nome_razao") VALUES
    (1, 1, '39478512609', 'MARIA APARECIDA DOS SANTOS');
INSERT INTO "VendaItens" ("id_Venda", "seq_item", "codbar", "Descricao", "CFOP", "cod_vendedor", "sigla_unid", "quantidade",
                          "ValorUnitario", "SubTotal", "decimal_qtd", "decimal_unit") VALUES
    (1, 1, '7896543200020', 'CADERNO UNIVERSITARIO 10 MATERIAS', '5102', 1, 'UN', 2, 24.90, 49.80, 0, 2);
INSERT INTO "VendaPag" ("id_Venda", "CodForma", "TipoFormaPagamento", "Valor") VALUES
    (1, '01', 1, 49.80);

-- cupom SAT
INSERT INTO "SAT_Pedido" ("id_SAT", "DT_DOC", "COD_SIT", "NUM_CFE", "CHV_SAT", "Total_Liquido", "VL_DESC", "VL_ACRES") VALUES
    (1, CURRENT_DATE + TIME '09:00', 0, '000123', 'CFe35250141827365000171599000123450001234815167', 29.90, 0, 0);
INSERT INTO "SAT_Cliente" ("id_SAT", "id_cliente", "cpf_cnpj", "nome_razao") VALUES
    (1, 1, '39478512609', 'MARIA APARECIDA DOS SANTOS');
INSERT INTO "SAT_Item" ("id_SAT", "codbar", "cod_vendedor", "quantidade", "ValorUnitario", "Desconto") VALUES
    (1, '7896543200013', 1, 2, 2.50, 0),
    (1, '7896543200020', 1, 1, 24.90, 0);

-- venda de ECF
INSERT INTO "EmissorFiscal" ("id_emissor", "NumeroSeqDoECF") VALUES ('ECF00001', 1);
INSERT INTO "PedVend" ("id_PedVend", "id_emissor", "coo", "cro", "Data_Inicio", "total_liquido", "desconto", "acrescimo", "cancelado") VALUES
    (1, 'ECF00001', 1234, 1, CURRENT_DATE + TIME '10:00', 8.99, 0, 0, 'N');
INSERT INTO "CliVend" ("id_PedVend", "id_cliente", "cpf_cnpj", "nome_razao", "endereco") VALUES
    (1, NULL, '52819637400', 'JOAO PEDRO OLIVEIRA', 'AVENIDA RIO BRANCO, 156');
INSERT INTO "IteVend" ("id_PedVend", "codbar", "cod_vendedor", "qtd", "valorunitario", "desconto", "cancelamento") VALUES
    (1, '7896543200037', 1, 1, 8.99, 0, 'N');
INSERT INTO "FrmVend" ("id_PedVend", "codforma", "descforma", "valor") VALUES
    (1, '01', 'DINHEIRO', 8.99);

-- troca
INSERT INTO "Acertos" ("id_Acertos", "Data", "Tipo", "Cpf_Cnpj", "Cancelado") VALUES
    (1, CURRENT_DATE + TIME '11:00', 'Troca', '39478512609', false);
INSERT INTO "AcertoItem" ("id_Acertos", "codbar", "qtd", "ValorUnitario") VALUES
    (1, '7896543200013', 1, 2.50);

-- sequências depois dos ids explícitos
DO $$
BEGIN
    PERFORM setval(pg_get_serial_sequence('"Cliente"', 'Id_Cliente'), (SELECT max("Id_Cliente") FROM "Cliente"));
    PERFORM setval(pg_get_serial_sequence('"Fornecedor"', 'Id_Fornecedor'), (SELECT max("Id_Fornecedor") FROM "Fornecedor"));
    PERFORM setval(pg_get_serial_sequence('"Intermediador"', 'Id_Intermed'), (SELECT max("Id_Intermed") FROM "Intermediador"));
    PERFORM setval(pg_get_serial_sequence('"OperacoesFiscais"', 'id_OperacaoFiscal'), (SELECT max("id_OperacaoFiscal") FROM "OperacoesFiscais"));
    PERFORM setval(pg_get_serial_sequence('"Mercadoria"', 'id_merc'), (SELECT max("id_merc") FROM "Mercadoria"));
    PERFORM setval(pg_get_serial_sequence('"Vendas"', 'id_Venda'), (SELECT max("id_Venda") FROM "Vendas"));
    PERFORM setval(pg_get_serial_sequence('"SAT_Pedido"', 'id_SAT'), (SELECT max("id_SAT") FROM "SAT_Pedido"));
    PERFORM setval(pg_get_serial_sequence('"PedVend"', 'id_PedVend'), (SELECT max("id_PedVend") FROM "PedVend"));
    PERFORM setval(pg_get_serial_sequence('"Acertos"', 'id_Acertos'), (SELECT max("id_Acertos") FROM "Acertos"));
END $$;
