CREATE TABLE Dicas (IdDica INTEGER PRIMARY KEY, Titulo TEXT, Texto TEXT, Data DATETIME);
CREATE TABLE Dentistas (IdDentista INTEGER PRIMARY KEY, Nome TEXT, Especialidade TEXT, Endereco TEXT, Telefone TEXT, Mapa TEXT, Cidade TEXT);
INSERT INTO Dicas (Titulo, Texto, Data) VALUES
('Escovação correta', 'Escove os dentes pelo menos três vezes ao dia, por dois minutos.
Troque a escova a cada três meses.', '2026-10-05'),
('Fio dental todos os dias', 'O fio dental remove a placa onde a escova não chega.', '2026-11-20'),
('Visite seu dentista', 'Uma consulta a cada seis meses previne cáries e doenças da gengiva.', '2026-09-12');
INSERT INTO Dentistas (Nome, Especialidade, Endereco, Telefone, Mapa, Cidade) VALUES
('Ana Souza', 'ortodontia; clínica geral', 'Rua das Flores, 100 - Centro', '(11) 3333-1000', 'https://maps.google.com/?q=Rua+das+Flores+100+Sao+Paulo', 'São Paulo'),
('Carlos Lima', 'endodontia', 'Av. Paulista, 900 - Bela Vista', '(11) 3333-2000', 'https://maps.google.com/?q=Av+Paulista+900+Sao+Paulo', 'São Paulo'),
('Beatriz Rocha', 'clínica geral; endodontia', 'Rua da Praia, 45 - Centro', '(21) 2222-3000', 'https://maps.google.com/?q=Rua+da+Praia+45+Rio+de+Janeiro', 'Rio de Janeiro');
