-- Run by the program when it creates a new database (Utils.getContext): the users, settings and expense lists it needs to start.
INSERT INTO Users (Nome, Email, Login, Password, Perfil, Ativo)
VALUES ('Administrador', 'admin@caldevia.local', 'admin', MD5('caldevia'), 'Administrador', 1),
-- one user for each other profile the forms compare Perfil with (sellers, external sellers, organisers, finance)
('Vendedor Interno', 'vendas@caldevia.local', 'vendas', MD5('caldevia'), 'Vendas', 1),
('Vendedor Externo', 'externo@caldevia.local', 'externo', MD5('caldevia'), 'Vendas Externo', 1),
('Operacional', 'operacional@caldevia.local', 'operacional', MD5('caldevia'), 'Operacional', 1),
('Financeiro', 'financeiro@caldevia.local', 'financeiro', MD5('caldevia'), 'Financeiro', 1);

-- Company data (report headers), mail, and the S3 keys of the report templates (src/templates, put in the bucket by scripts/services.sh).
INSERT INTO Metadata (Meta, Data) VALUES
('RAZAO_SOCIAL', 'CALDEVIA Turismo Ltda'), ('NOME_FANTASIA', 'CALDEVIA Turismo'), ('CNPJ', '00.000.000/0001-00'),
('CADASTUR', '00.000000.00-0'), ('END_RUA', 'Rua Sergipe'), ('END_NRO', '1000'), ('END_COMPLEMENTO', 'sala 1'),
('END_BAIRRO', 'Centro'), ('END_CIDADE', 'Londrina'), ('END_UF', 'PR'), ('END_CEP', '86010-000'),
('TELEFONE', '(43) 3300-0000'), ('CELULAR', '(43) 99900-0000'), ('SITE', 'www.caldevia.local'),
('EMAIL', 'contato@caldevia.local'), ('ARQ_LOGO_CABECALHO', ''),
('SMTP_USER_NAME', 'CALDEVIA Turismo'), ('EMAIL_OPERACIONAL', 'operacional@caldevia.local'),
('MODELO_LISTA', 'modelo_lista.html'), ('MODELO_REL_CREC', 'modelo_rel_crec.html'),
('MODELO_GENERICO_ASSINADO', 'modelo_generico_assinado.html'), ('MODELO_MAPA', 'modelo_mapa.html'),
('ETIQUETAS_POLTRONA', 'etiquetas_poltrona.html'), ('MODELO_VOUCHER', 'modelo_voucher.html'),
('MODELO_PEDIDO', 'modelo_pedido.html'), ('MODELO_LGPD', 'modelo_lgpd.html'), ('MODELO_VALE', 'modelo_vale.docx'),
('MODELO_PROTOCOLO_VENDA_CANCELAMENTO', 'modelo_protocolo_cancelamento.docx'),
('ASSINADOR_MAIL_TEMPLATE', 'assinador_mail.html'), ('MODELOS_CONTRATO', 'Normal=modelo_contrato_normal.html');

-- Lists and limits the forms read (StringToLista: ';'-separated). GerenciarReservaForm treats a form of payment
-- with "Vale" as a courtesy, which needs an authorisation.
INSERT INTO Metadata (Meta, Data) VALUES
('STATUS_PACOTE', 'Ativo;Realizado;Suspenso;Transferido;Cancelado'),
('FORMAS_PAGTO_NORMAL', 'Dinheiro;A receber;PIX/Depósito/Transferência;Boleto;Cartão de crédito;Cartão de débito;Vale/Desconto/Promoção'),
('FORMAS_PAGTO_NEGATIVADO', 'Dinheiro;PIX/Depósito/Transferência'),
('IDADE_CRIANCA', '12'), ('IDADE_CRIANCA_COLO', '6'), ('LIMIT_CLIENTELIST', '200'), ('HEAVYLIST_AUTOLOAD', 'true');

-- Signatures: the PDF-check service (stubs/pdfcheck, started by scripts/services.sh) and the base of the signing link.
INSERT INTO Metadata (Meta, Data) VALUES
('URL_PDFCHECK', 'http://127.0.0.1:4571/'), ('URL_ASSINADOR', 'https://assinar.caldevia.local/assinar');

-- Expense categories, natures, cost centres and accounts (DespesaForm and its split read the active ones).
INSERT INTO Categorias (Nome, Ativo) VALUES ('Transporte', 1), ('Hospedagem', 1), ('Alimentação', 1), ('Ingressos', 1), ('Administrativa', 1);
INSERT INTO Naturezas (Nome, Ativo) VALUES ('Fixa', 1), ('Variável', 1);
INSERT INTO CentrosDeCusto (Nome, Ativo) VALUES ('Pacotes', 1), ('Escritório', 1);
INSERT INTO Contas (Nome, Ativo) VALUES ('Caixa', 1), ('Conta corrente', 1), ('PIX', 1), ('Cartão de crédito', 1);
