-- The lens database that DBManager reads: Lenti holds the lens rows, Messaggi the advice texts,
-- Brand the brands. The build turns this script into DatabaseBelvarex.db next to Obletro.exe.
-- Lenti's column order is the one DBManager.readLine reads by position.
CREATE TABLE Lenti (
  idCaso int PRIMARY KEY,
  idBrand smallint NOT NULL,
  idTipoRiga smallint NOT NULL,
  attiva bit NOT NULL,
  sfero float NOT NULL,
  cilindro float NOT NULL,
  asse smallint NOT NULL,
  sferoLenti float NOT NULL,
  cilindroLenti float NOT NULL
);

CREATE TABLE Messaggi (
  idBrand smallint NOT NULL,
  baseRisp nvarchar(10) NOT NULL,
  risp nvarchar(200) NOT NULL,
  alert nvarchar(200) NOT NULL
);

CREATE TABLE Brand (
  idBrand smallint PRIMARY KEY,
  brand nvarchar(20) NOT NULL,
  BOZR nvarchar(20) NOT NULL,
  TD nvarchar(20) NOT NULL
);

INSERT INTO Brand VALUES (1, 'AOFA', '8.4', '14.0');
INSERT INTO Brand VALUES (2, '1DMFA', '8.5', '14.2');

-- Sample rows, the same for both brands (idCaso 1.. for brand 1, 101.. for brand 2):
-- sphere -2.00 / cylinder -0.75 at every axis 10..180, all active but axis 90 (axis not
-- available: the neighbouring axes 80 and 100 are offered); cylinder -1.00 and -1.25 at axis 180
-- give an alternative (tipoRiga 2 and 3); cylinder -2.25 at axis 180 is a missing cylinder
-- (tipoRiga 4); anything else, such as sphere -12.00, is out of range.
INSERT INTO Lenti VALUES (1, 1, 1, 1, -2.0, -0.75, 10, -2.0, -0.75);
INSERT INTO Lenti VALUES (2, 1, 1, 1, -2.0, -0.75, 20, -2.0, -0.75);
INSERT INTO Lenti VALUES (3, 1, 1, 1, -2.0, -0.75, 30, -2.0, -0.75);
INSERT INTO Lenti VALUES (4, 1, 1, 1, -2.0, -0.75, 40, -2.0, -0.75);
INSERT INTO Lenti VALUES (5, 1, 1, 1, -2.0, -0.75, 50, -2.0, -0.75);
INSERT INTO Lenti VALUES (6, 1, 1, 1, -2.0, -0.75, 60, -2.0, -0.75);
INSERT INTO Lenti VALUES (7, 1, 1, 1, -2.0, -0.75, 70, -2.0, -0.75);
INSERT INTO Lenti VALUES (8, 1, 1, 1, -2.0, -0.75, 80, -2.0, -0.75);
INSERT INTO Lenti VALUES (9, 1, 1, 0, -2.0, -0.75, 90, -2.0, -0.75);
INSERT INTO Lenti VALUES (10, 1, 1, 1, -2.0, -0.75, 100, -2.0, -0.75);
INSERT INTO Lenti VALUES (11, 1, 1, 1, -2.0, -0.75, 110, -2.0, -0.75);
INSERT INTO Lenti VALUES (12, 1, 1, 1, -2.0, -0.75, 120, -2.0, -0.75);
INSERT INTO Lenti VALUES (13, 1, 1, 1, -2.0, -0.75, 130, -2.0, -0.75);
INSERT INTO Lenti VALUES (14, 1, 1, 1, -2.0, -0.75, 140, -2.0, -0.75);
INSERT INTO Lenti VALUES (15, 1, 1, 1, -2.0, -0.75, 150, -2.0, -0.75);
INSERT INTO Lenti VALUES (16, 1, 1, 1, -2.0, -0.75, 160, -2.0, -0.75);
INSERT INTO Lenti VALUES (17, 1, 1, 1, -2.0, -0.75, 170, -2.0, -0.75);
INSERT INTO Lenti VALUES (18, 1, 1, 1, -2.0, -0.75, 180, -2.0, -0.75);
INSERT INTO Lenti VALUES (19, 1, 2, 1, -2.0, -1.0, 180, -1.75, -1.0);
INSERT INTO Lenti VALUES (20, 1, 3, 1, -2.0, -1.25, 180, -2.0, -0.75);
INSERT INTO Lenti VALUES (21, 1, 4, 1, -2.0, -2.25, 180, -2.0, -2.25);
INSERT INTO Lenti VALUES (101, 2, 1, 1, -2.0, -0.75, 10, -2.0, -0.75);
INSERT INTO Lenti VALUES (102, 2, 1, 1, -2.0, -0.75, 20, -2.0, -0.75);
INSERT INTO Lenti VALUES (103, 2, 1, 1, -2.0, -0.75, 30, -2.0, -0.75);
INSERT INTO Lenti VALUES (104, 2, 1, 1, -2.0, -0.75, 40, -2.0, -0.75);
INSERT INTO Lenti VALUES (105, 2, 1, 1, -2.0, -0.75, 50, -2.0, -0.75);
INSERT INTO Lenti VALUES (106, 2, 1, 1, -2.0, -0.75, 60, -2.0, -0.75);
INSERT INTO Lenti VALUES (107, 2, 1, 1, -2.0, -0.75, 70, -2.0, -0.75);
INSERT INTO Lenti VALUES (108, 2, 1, 1, -2.0, -0.75, 80, -2.0, -0.75);
INSERT INTO Lenti VALUES (109, 2, 1, 0, -2.0, -0.75, 90, -2.0, -0.75);
INSERT INTO Lenti VALUES (110, 2, 1, 1, -2.0, -0.75, 100, -2.0, -0.75);
INSERT INTO Lenti VALUES (111, 2, 1, 1, -2.0, -0.75, 110, -2.0, -0.75);
INSERT INTO Lenti VALUES (112, 2, 1, 1, -2.0, -0.75, 120, -2.0, -0.75);
INSERT INTO Lenti VALUES (113, 2, 1, 1, -2.0, -0.75, 130, -2.0, -0.75);
INSERT INTO Lenti VALUES (114, 2, 1, 1, -2.0, -0.75, 140, -2.0, -0.75);
INSERT INTO Lenti VALUES (115, 2, 1, 1, -2.0, -0.75, 150, -2.0, -0.75);
INSERT INTO Lenti VALUES (116, 2, 1, 1, -2.0, -0.75, 160, -2.0, -0.75);
INSERT INTO Lenti VALUES (117, 2, 1, 1, -2.0, -0.75, 170, -2.0, -0.75);
INSERT INTO Lenti VALUES (118, 2, 1, 1, -2.0, -0.75, 180, -2.0, -0.75);
INSERT INTO Lenti VALUES (119, 2, 2, 1, -2.0, -1.0, 180, -1.75, -1.0);
INSERT INTO Lenti VALUES (120, 2, 3, 1, -2.0, -1.25, 180, -2.0, -0.75);
INSERT INTO Lenti VALUES (121, 2, 4, 1, -2.0, -2.25, 180, -2.0, -2.25);

INSERT INTO Messaggi VALUES (1, '2True', 'Ti consigliamo di provare la sfera -1,75.', 'Prodotto alternativo');
INSERT INTO Messaggi VALUES (1, '3True', 'Ti consigliamo di provare il cilindro :', 'Prodotto alternativo');
INSERT INTO Messaggi VALUES (2, '2True', 'Ti consigliamo di provare la sfera -1,75.', 'Prodotto alternativo');
INSERT INTO Messaggi VALUES (2, '3True', 'Ti consigliamo di provare il cilindro :', 'Prodotto alternativo');
