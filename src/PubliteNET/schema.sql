CREATE TABLE Menus (ID INTEGER PRIMARY KEY, IDMenu INT, IDTipoMenu INT, Nome VARCHAR(100), URL VARCHAR(200), Target VARCHAR(20), Nivel INT);
CREATE TABLE Imagens (ID INTEGER PRIMARY KEY, Imagem BLOB);
CREATE TABLE Conteudos (ID INTEGER PRIMARY KEY, IDMenu INT, IDImagem INT, Titulo VARCHAR(200), Destaque VARCHAR(500), Texto VARCHAR, Autor VARCHAR(100), Data DATETIME, Principal BIT, Ativado BIT);
CREATE TABLE Destaques (ID INTEGER PRIMARY KEY, Posicao INT, IDConteudo INT);
CREATE TABLE Enquetes (ID INTEGER PRIMARY KEY, Pergunta VARCHAR(200), Data DATETIME, Principal BIT);
CREATE TABLE EnquetesRespostas (ID INTEGER PRIMARY KEY, IDEnquete INT, Resposta VARCHAR(200), Votos INT);
CREATE TABLE TiposClientes (ID INTEGER PRIMARY KEY, Nome VARCHAR(100));
CREATE TABLE Clientes (ID INTEGER PRIMARY KEY, IDTipoCliente SMALLINT, Nome VARCHAR(100), Email VARCHAR(100), Telefone VARCHAR(20), NumeroIdentificacao VARCHAR(50), Status VARCHAR(10), Ativado BIT);
INSERT INTO TiposClientes (Nome) VALUES ('Nutricionista'), ('Técnico em Nutrição e Dietética'), ('Estudante de Nutrição'), ('Outros');
