INSERT INTO Imagens (ID, Imagem) VALUES
(1, X'89504E470D0A1A0A0000000D4948445200000001000000010802000000907753DE0000000C49444154789C6338A3A4040002CE01115AEA98590000000049454E44AE426082');
INSERT INTO Menus (ID, IDMenu, IDTipoMenu, Nome, URL, Target, Nivel) VALUES
(1, NULL, 1, 'Institucional', NULL, NULL, 0),
(2, NULL, 2, 'Notícias', NULL, NULL, 0),
(3, 1, 1, 'Diretoria', NULL, NULL, 1),
(4, NULL, 1, 'Revista', 'http://www.portal.example/revista', '_blank', 0),
(5, NULL, 1, 'Legislação', NULL, NULL, 0);
INSERT INTO Conteudos (ID, IDMenu, IDImagem, Titulo, Destaque, Texto, Autor, Data, Principal, Ativado) VALUES
(1, 1, NULL, 'Quem somos', 'A entidade e seus fins', 'Conselho que orienta a profissao de nutricionista.', 'Portal Exemplo', '2026-10-01 09:00:00', 1, 1),
(2, 1, NULL, 'Histórico', 'Como tudo começou', 'Fundado em 1978.', 'Portal Exemplo', '2026-10-05 09:00:00', 0, 1),
(3, 2, 1, 'Nova resolução publicada', 'Resolução sobre rotulagem', 'A resolucao trata da rotulagem de alimentos.', 'Agência Exemplo', '2026-11-20 10:30:00', 0, 1),
(4, 2, NULL, 'Semana da Nutrição', 'Programação da semana', 'Palestras e oficinas abertas.', 'Portal Exemplo', '2026-12-01 08:00:00', 0, 1),
(5, 3, 1, 'Membros da diretoria', 'Gestão 2026', 'Presidente e conselheiros.', 'Portal Exemplo', '2026-09-15 14:00:00', 1, 1);
INSERT INTO Destaques (ID, Posicao, IDConteudo) VALUES (1, 1, 3), (2, 2, 4), (3, 3, 1), (4, 4, 2), (5, 5, 5);
INSERT INTO Enquetes (ID, Pergunta, Data, Principal) VALUES
(1, 'Qual tema você quer ver no portal?', '2026-11-01 00:00:00', 1),
(2, 'Você leu a nova resolução?', '2026-10-01 00:00:00', 0);
INSERT INTO EnquetesRespostas (ID, IDEnquete, Resposta, Votos) VALUES
(1, 1, 'Alimentação escolar', 6), (2, 1, 'Esporte', 2), (3, 2, 'Sim', 1), (4, 2, 'Não', 3);
