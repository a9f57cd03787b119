-- HovedOpgave: database til udlejning af campingvogne og teltvogne (MariaDB).
-- Procedurerne hedder og tager parametre som dem programmet kalder gennem SqlClient.
-- Parametre har samme navne som kolonner: kolonner skrives derfor altid med tabel-alias.
SET NAMES utf8mb4;
DROP DATABASE IF EXISTS HovedOpgave;
CREATE DATABASE HovedOpgave CHARACTER SET utf8mb4;
USE HovedOpgave;

-- Tabeller
CREATE TABLE Postnummer (PostNr INT PRIMARY KEY, ByNavn VARCHAR(50), Land VARCHAR(50));

CREATE TABLE Kunde (TelefonNr INT PRIMARY KEY, Navn VARCHAR(100), Adresse VARCHAR(100), PostNr VARCHAR(10),
  ByNavn VARCHAR(50), Land VARCHAR(50), EMail VARCHAR(100), Fax VARCHAR(20), Cvr VARCHAR(20), Kontaktperson VARCHAR(100));

CREATE TABLE Vogn (VognId VARCHAR(20) PRIMARY KEY, Vogntype VARCHAR(20), Type VARCHAR(50), Alder INT, Personer INT,
  Vægt INT, Totalvægt INT, Indretning VARCHAR(255));

CREATE TABLE Udlejning (UdlejningId INT AUTO_INCREMENT PRIMARY KEY,
  VognId VARCHAR(20) NOT NULL, TelefonNr INT NOT NULL, GasKg VARCHAR(10),
  LejeperiodeStart DATETIME, LejeperiodeSlut DATETIME, Diverse VARCHAR(255), MånedId INT,
  SpecialPris DECIMAL(19,4), Dato DATETIME, Fortelt TINYINT UNSIGNED, Betalt TINYINT UNSIGNED NOT NULL DEFAULT 0,
  FOREIGN KEY (VognId) REFERENCES Vogn (VognId) ON DELETE CASCADE,
  FOREIGN KEY (TelefonNr) REFERENCES Kunde (TelefonNr) ON DELETE CASCADE);

CREATE TABLE UdlejningsPris (MånedId INT PRIMARY KEY, Måned VARCHAR(20),
  CampingvognUge DECIMAL(19,4), CampingvognDag DECIMAL(19,4), TeltvognUge DECIMAL(19,4), TeltvognDag DECIMAL(19,4));

CREATE TABLE Gas (GasKg INT PRIMARY KEY, Pris DECIMAL(19,4));

CREATE TABLE Bruger (Brugernavn VARCHAR(50) PRIMARY KEY, Password VARBINARY(512));

DELIMITER //

-- Login
CREATE PROCEDURE spHentBruger(Brugernavn VARCHAR(50))
BEGIN SELECT b.Password FROM Bruger b WHERE b.Brugernavn = Brugernavn; END //

-- Kunder (fejler når telefonnummeret findes: primærnøglen)
CREATE PROCEDURE spAddKunde(TelefonNr INT, Navn VARCHAR(100), Adresse VARCHAR(100), PostNr VARCHAR(10), ByNavn VARCHAR(50),
  Land VARCHAR(50), EMail VARCHAR(100), Fax VARCHAR(20), cvr VARCHAR(20), Kontaktperson VARCHAR(100))
BEGIN
  INSERT INTO Kunde (TelefonNr, Navn, Adresse, PostNr, ByNavn, Land, EMail, Fax, Cvr, Kontaktperson)
  VALUES (TelefonNr, Navn, Adresse, PostNr, ByNavn, Land, EMail, Fax, cvr, Kontaktperson);
END //

CREATE PROCEDURE spUpdateKunde(TelefonNr INT, Navn VARCHAR(100), Adresse VARCHAR(100), PostNr VARCHAR(10),
  EMail VARCHAR(100), Fax VARCHAR(20), cvr VARCHAR(20), Kontaktperson VARCHAR(100))
BEGIN
  UPDATE Kunde k SET k.Navn = Navn, k.Adresse = Adresse, k.PostNr = PostNr, k.EMail = EMail, k.Fax = COALESCE(Fax, k.Fax),
    k.Cvr = COALESCE(cvr, k.Cvr), k.Kontaktperson = COALESCE(Kontaktperson, k.Kontaktperson)
  WHERE k.TelefonNr = TelefonNr;
END //

CREATE PROCEDURE spVisKunde(TelefonNr INT)
BEGIN
  SELECT k.TelefonNr, k.Navn, k.Adresse, k.PostNr, k.ByNavn, k.Land, k.EMail, k.Fax, k.Cvr, k.Kontaktperson AS KontaktPerson
  FROM Kunde k WHERE k.TelefonNr = TelefonNr;
END //

CREATE PROCEDURE spVisKunder()
BEGIN SELECT k.TelefonNr AS Telefonnr, k.Navn FROM Kunde k ORDER BY k.Navn; END //

CREATE PROCEDURE spSletKunde(TelefonNr INT)
BEGIN DELETE k FROM Kunde k WHERE k.TelefonNr = TelefonNr; END //

CREATE PROCEDURE spVisKundeUdlejninger(TelefonNr INT)
BEGIN SELECT k.Navn FROM Kunde k WHERE k.TelefonNr = TelefonNr; END //

CREATE PROCEDURE spVisKundeUdlejningerNavn(Navn VARCHAR(100))
BEGIN SELECT k.TelefonNr FROM Kunde k WHERE k.Navn = Navn; END //

CREATE PROCEDURE spKundeUdlejninger(TelefonNr INT)
BEGIN
  SELECT v.VognId AS Vognnr, v.Type AS Vogn, u.LejeperiodeStart AS Startdato, u.LejeperiodeSlut AS Slutdato
  FROM Udlejning u JOIN Vogn v ON v.VognId = u.VognId
  WHERE u.TelefonNr = TelefonNr ORDER BY u.LejeperiodeStart;
END //

CREATE PROCEDURE spVisPostnummer(PostNr INT)
BEGIN SELECT p.ByNavn, p.Land FROM Postnummer p WHERE p.PostNr = PostNr; END //

-- Vogne
CREATE PROCEDURE spHentVogn(VognId VARCHAR(20))
BEGIN
  SELECT v.VognId AS Vognnr, v.Vogntype, v.Type, v.Alder, v.Personer, v.Vægt, v.Totalvægt, v.Indretning
  FROM Vogn v WHERE v.VognId = VognId;
END //

CREATE PROCEDURE spVisVogne()
BEGIN SELECT v.VognId AS Vognnr, v.Type, v.Alder FROM Vogn v ORDER BY v.VognId; END //

CREATE PROCEDURE spHentAlleVogne()
BEGIN SELECT v.Type AS vogn, v.VognId AS vognnr, v.Personer AS antalpersoner FROM Vogn v ORDER BY v.VognId; END //

-- Vogne der ikke er udlejet i dag
CREATE PROCEDURE spLedigeVogne()
BEGIN
  SELECT v.Type AS Vogn, v.VognId AS Vognnr, v.Personer AS Antalpersoner FROM Vogn v
  WHERE NOT EXISTS (SELECT 1 FROM Udlejning u WHERE u.VognId = v.VognId
                    AND CURDATE() BETWEEN DATE(u.LejeperiodeStart) AND DATE(u.LejeperiodeSlut))
  ORDER BY v.VognId;
END //

CREATE PROCEDURE spGemVogn(VognId VARCHAR(20), Vogntype VARCHAR(20), Type VARCHAR(50), Alder INT, Personer INT,
  Vægt INT, Totalvægt INT, Indretning VARCHAR(255))
BEGIN
  IF EXISTS (SELECT 1 FROM Vogn v WHERE v.VognId = VognId) THEN
    UPDATE Vogn v SET v.Vogntype = Vogntype, v.Type = Type, v.Alder = Alder, v.Personer = Personer,
      v.Vægt = Vægt, v.Totalvægt = Totalvægt, v.Indretning = Indretning
    WHERE v.VognId = VognId;
  ELSE
    INSERT INTO Vogn (VognId, Vogntype, Type, Alder, Personer, Vægt, Totalvægt, Indretning)
    VALUES (VognId, Vogntype, Type, Alder, Personer, Vægt, Totalvægt, Indretning);
  END IF;
END //

CREATE PROCEDURE spSletVogn(VognId VARCHAR(20))
BEGIN DELETE v FROM Vogn v WHERE v.VognId = VognId; END //

-- Udlejninger
CREATE PROCEDURE spOpretUdlejning(VognId VARCHAR(20), TelefonNr VARCHAR(20), GasKg VARCHAR(10), LejeperiodeStart DATETIME,
  LejeperiodeSlut DATETIME, Diverse VARCHAR(255), MånedId VARCHAR(10), SpecialPris DECIMAL(19,4), Dato DATETIME, Fortelt TINYINT UNSIGNED)
BEGIN
  INSERT INTO Udlejning (VognId, TelefonNr, GasKg, LejeperiodeStart, LejeperiodeSlut, Diverse, MånedId, SpecialPris, Dato, Fortelt)
  VALUES (VognId, TelefonNr, GasKg, LejeperiodeStart, LejeperiodeSlut, Diverse, MånedId, SpecialPris, Dato, Fortelt);
END //

CREATE PROCEDURE spSletUdlejning(Udlejningid INT)
BEGIN DELETE u FROM Udlejning u WHERE u.UdlejningId = Udlejningid; END //

CREATE PROCEDURE spUdlejetView()
BEGIN
  SELECT k.TelefonNr AS kundenr, k.Navn AS kundenavn, v.VognId AS vognnr, v.Type AS vogn,
         u.LejeperiodeStart AS startdato, u.LejeperiodeSlut AS slutdato
  FROM Udlejning u JOIN Kunde k ON k.TelefonNr = u.TelefonNr JOIN Vogn v ON v.VognId = u.VognId
  ORDER BY u.LejeperiodeStart;
END //

CREATE PROCEDURE spUdlejningerView()
BEGIN
  SELECT u.UdlejningId AS udlejningid, k.Navn AS navn, k.TelefonNr AS telefonnr, u.Dato AS dato,
         u.LejeperiodeStart AS lejeperiodestart, u.LejeperiodeSlut AS lejeperiodeslut
  FROM Udlejning u JOIN Kunde k ON k.TelefonNr = u.TelefonNr ORDER BY u.UdlejningId;
END //

CREATE PROCEDURE spHentBetalinger()
BEGIN
  SELECT u.UdlejningId AS Udlejningsnr, k.Navn, IF(u.Betalt = 1, 'Betalt', 'Ikke Betalt') AS Betalt
  FROM Udlejning u JOIN Kunde k ON k.TelefonNr = u.TelefonNr ORDER BY u.UdlejningId;
END //

CREATE PROCEDURE spSetUdlejningBetalt(Udlejningid INT)
BEGIN UPDATE Udlejning u SET u.Betalt = 1 WHERE u.UdlejningId = Udlejningid; END //

-- Kvittering for en udlejning; NULL giver den nyeste
CREATE PROCEDURE spKvittering(Udlejningid INT)
BEGIN
  SELECT u.UdlejningId AS Udlejningid, k.Navn, k.Adresse, k.PostNr, k.ByNavn, k.TelefonNr, v.VognId AS Vognnr, v.Type,
         u.LejeperiodeStart, u.LejeperiodeSlut, u.GasKg, u.Fortelt, u.Diverse, u.SpecialPris, u.Dato
  FROM Udlejning u JOIN Kunde k ON k.TelefonNr = u.TelefonNr JOIN Vogn v ON v.VognId = u.VognId
  WHERE u.UdlejningId = IFNULL(Udlejningid, (SELECT MAX(n.UdlejningId) FROM Udlejning n));
END //

-- Statistik
CREATE PROCEDURE spVisVogneStatistik()
BEGIN
  SELECT v.VognId AS Vognnr, v.Type, COUNT(u.UdlejningId) AS AntalUdlejninger, v.Vogntype AS VognType
  FROM Vogn v LEFT JOIN Udlejning u ON u.VognId = v.VognId
  GROUP BY v.VognId, v.Type, v.Vogntype ORDER BY AntalUdlejninger DESC, v.VognId;
END //

CREATE PROCEDURE spVisKundeStatistik()
BEGIN
  SELECT k.Navn, COUNT(u.UdlejningId) AS AntalUdlejninger
  FROM Kunde k LEFT JOIN Udlejning u ON u.TelefonNr = k.TelefonNr
  GROUP BY k.TelefonNr, k.Navn ORDER BY AntalUdlejninger DESC, k.Navn;
END //

-- Priser
CREATE PROCEDURE spVisUdlejningsPriser()
BEGIN
  SELECT p.MånedId, p.Måned, p.CampingvognUge, p.CampingvognDag, p.TeltvognUge, p.TeltvognDag
  FROM UdlejningsPris p ORDER BY p.MånedId;
END //

CREATE PROCEDURE spUpdateUdlejningsPris(Måned VARCHAR(20), CampingvognUge DECIMAL(19,4), CampingvognDag DECIMAL(19,4),
  TeltvognUge DECIMAL(19,4), TeltvognDag DECIMAL(19,4))
BEGIN
  UPDATE UdlejningsPris p SET p.CampingvognUge = CampingvognUge, p.CampingvognDag = CampingvognDag,
    p.TeltvognUge = TeltvognUge, p.TeltvognDag = TeltvognDag
  WHERE p.Måned = Måned;
END //

CREATE PROCEDURE spHentGasPris()
BEGIN SELECT g.GasKg AS Kg, g.Pris FROM Gas g ORDER BY g.GasKg; END //

CREATE PROCEDURE spHentAlleGas()
BEGIN SELECT g.GasKg FROM Gas g ORDER BY g.GasKg; END //

CREATE PROCEDURE spGemGas(GasKg INT, Pris DECIMAL(19,4))
BEGIN
  IF EXISTS (SELECT 1 FROM Gas g WHERE g.GasKg = GasKg) THEN
    UPDATE Gas g SET g.Pris = Pris WHERE g.GasKg = GasKg;
  ELSE
    INSERT INTO Gas (GasKg, Pris) VALUES (GasKg, Pris);
  END IF;
END //

CREATE PROCEDURE spSletGas(GasKg INT)
BEGIN DELETE g FROM Gas g WHERE g.GasKg = GasKg; END //

DELIMITER ;

-- Grunddata
INSERT INTO UdlejningsPris VALUES
  (1, 'Januar', 1500, 250, 1000, 175), (2, 'Februar', 1500, 250, 1000, 175), (3, 'Marts', 1750, 300, 1200, 200),
  (4, 'April', 2000, 350, 1400, 225), (5, 'Maj', 2500, 400, 1750, 275), (6, 'Juni', 3000, 500, 2000, 325),
  (7, 'Juli', 3500, 575, 2400, 375), (8, 'August', 3000, 500, 2000, 325), (9, 'September', 2500, 400, 1750, 275),
  (10, 'Oktober', 2000, 350, 1400, 225), (11, 'November', 1750, 300, 1200, 200), (12, 'December', 1500, 250, 1000, 175);

INSERT INTO Postnummer VALUES
  (8000, 'Aarhus C', 'Danmark'), (8200, 'Aarhus N', 'Danmark'), (5000, 'Odense C', 'Danmark'), (2100, 'København Ø', 'Danmark');

INSERT INTO Gas VALUES (5, 150), (11, 250);

-- Bruger admin, adgangskode 'hovedopgave': LoginCryptor's krypterede tekst som UTF-16LE bytes
INSERT INTO Bruger VALUES ('admin', CAST(CONVERT('vgYfY/Ps/6LRFL8RZ6rpuQ==' USING utf16le) AS BINARY));
