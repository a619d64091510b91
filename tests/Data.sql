-- The tests' own rows, added to the sample rows of src/App_Data/PlanoDental.sql.
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 9)
INSERT INTO Dicas (Titulo, Texto, Data) SELECT 'Dica ' || i, 'Linha um da dica ' || i || char(10) || 'Linha dois', date('2030-01-01', '+' || i || ' days') FROM n;
INSERT INTO Dentistas (Nome, Especialidade, Endereco, Telefone, Mapa, Cidade) VALUES
('Zeca Teste', 'implante;periodontia', 'Rua Z, 1', '(21) 1111-0001', 'https://maps.example/z', 'Rio de Janeiro'),
('Bruno Teste', ' periodontia', 'Rua B, 2', '(11) 1111-0002', 'https://maps.example/b', 'São Paulo'),
('Dora Teste', 'implante', 'Rua D, 3', '(21) 1111-0003', 'https://maps.example/d', 'Rio de Janeiro');
