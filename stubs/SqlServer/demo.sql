-- Demo catalog of the SQL Server stand-in: the tables of the label wizard's data model.
CREATE TABLE Empresa (Código int PRIMARY KEY, Fantasia nvarchar(100) COLLATE CI);
INSERT INTO Empresa VALUES (1, 'Auto Posto Boa Viagem'), (2, 'Filial Centro');
CREATE TABLE Produtos (Código nvarchar(20) COLLATE CI PRIMARY KEY, Descrição nvarchar(100) COLLATE CI, CodigoDeBarra nvarchar(20), Valor_Venda money, IsCombustivel bit, IsSomenteDeUsoInterno bit, Arquivo_Morto bit, Serviço bit);
INSERT INTO Produtos VALUES
('001', 'Balas de Menta', '7891000100103', 2.5, 0, 0, 0, 0),
('002', 'Água Mineral 500ml', '7894900530001', 3, 0, 0, NULL, NULL),
('003', 'Óleo Lubrificante 1L', '7891234567895', 42.9, 0, 0, 0, 0),
('004', 'chiclete hortelã', '7896000000018', 0.75, 0, 0, 0, 0),
('005', 'Cabo USB 1,5m "Turbo"', '7897654321001', 19.9, 0, 0, 0, 0),
('006', 'Aditivo Radiador C:\Frota', '7891112223334', 12.5, 0, 0, 0, 0),
('007', 'Café Expresso', '7895556667778', 6, 0, 0, 0, 0),
('008', 'Pão de Queijo', '7899998887776', 4.25, 0, 0, NULL, 0),
('009', 'Gasolina Comum', '7890000000001', 6.29, 1, 0, 0, 0),
('010', 'Papel Toalha Banheiro', '7890000000002', 8, 0, 1, 0, 0),
('011', 'Refrigerante Lata Antigo', '7890000000003', 5, 0, 0, 1, 0),
('012', 'Lavagem Completa', '7890000000004', 40, 0, 0, 0, 1);
