-- Schema of Kuchenbasar.mdb. ID 0 of every table is the "nothing chosen" entry at index 0 of
-- the program's lists; the dialogs store the list index as the Sorte or Einrichtung ID.

CREATE TABLE Einrichtungen (
    ID INTEGER PRIMARY KEY,
    einrichtung TEXT NOT NULL
);

CREATE TABLE Sorten (
    ID INTEGER PRIMARY KEY,
    backwarensorte TEXT NOT NULL
);

CREATE TABLE Gaeste (
    ID INTEGER PRIMARY KEY,
    gastname TEXT NOT NULL,
    vorname TEXT,
    kurzgast TEXT NOT NULL,
    einrichtung INTEGER NOT NULL,
    telefon TEXT,
    letzterzugriff DATETIME NOT NULL
);

CREATE TABLE Kuchen (
    ID INTEGER PRIMARY KEY,
    anbieter TEXT NOT NULL,
    sorte INTEGER NOT NULL,
    kurzkuchen TEXT NOT NULL,
    beschreibung TEXT,
    abgabedatum DATETIME NOT NULL,
    anzahl INTEGER NOT NULL,
    preis DOUBLE NOT NULL,
    diabetikergeeignet BOOLEAN NOT NULL,
    letzterzugriff DATETIME NOT NULL
);

CREATE TABLE Bestellungen (
    ID INTEGER PRIMARY KEY,
    gast INTEGER NOT NULL,
    kuchen INTEGER NOT NULL,
    menge INTEGER NOT NULL,
    bestelldatum DATETIME NOT NULL,
    gesamtpreis DOUBLE NOT NULL,
    bezahlt BOOLEAN NOT NULL,
    geliefert BOOLEAN NOT NULL,
    letzterzugriff DATETIME NOT NULL
);

CREATE VIEW GaesteView AS
SELECT g.ID AS ID, g.kurzgast AS kurzgast, e.einrichtung AS einrichtung, g.letzterzugriff AS letzterzugriff,
       g.gastname AS gastname, g.vorname AS vorname, g.telefon AS telefon
FROM Gaeste g INNER JOIN Einrichtungen e ON e.ID = g.einrichtung
ORDER BY g.ID;

CREATE VIEW KuchenView AS
SELECT k.ID AS ID, k.anbieter AS anbieter, s.backwarensorte AS backwarensorte, k.kurzkuchen AS kurzkuchen,
       k.beschreibung AS beschreibung, k.abgabedatum AS abgabedatum, k.anzahl AS anzahl, k.preis AS preis,
       k.diabetikergeeignet AS diabetikergeeignet, k.letzterzugriff AS letzterzugriff
FROM Kuchen k INNER JOIN Sorten s ON s.ID = k.sorte
ORDER BY k.ID;

CREATE VIEW BestellungenView AS
SELECT b.ID AS ID, b.bestelldatum AS bestelldatum, g.kurzgast AS kurzgast, k.kurzkuchen AS kurzkuchen,
       b.menge AS menge, b.gesamtpreis AS gesamtpreis, b.bezahlt AS bezahlt, b.geliefert AS geliefert,
       g.gastname AS gastname, g.vorname AS vorname, e.einrichtung AS einrichtung, k.anbieter AS anbieter,
       k.beschreibung AS beschreibung, s.backwarensorte AS backwarensorte, b.letzterzugriff AS letzterzugriff
FROM Bestellungen b
     INNER JOIN Gaeste g ON g.ID = b.gast
     INNER JOIN Einrichtungen e ON e.ID = g.einrichtung
     INNER JOIN Kuchen k ON k.ID = b.kuchen
     INNER JOIN Sorten s ON s.ID = k.sorte
ORDER BY b.ID;

INSERT INTO Einrichtungen (ID, einrichtung) VALUES (0, '-');
INSERT INTO Einrichtungen (ID, einrichtung) VALUES (1, 'Schule');
INSERT INTO Einrichtungen (ID, einrichtung) VALUES (2, 'Kindergarten');
INSERT INTO Einrichtungen (ID, einrichtung) VALUES (3, 'Verein');

INSERT INTO Sorten (ID, backwarensorte) VALUES (0, '-');
INSERT INTO Sorten (ID, backwarensorte) VALUES (1, 'Torte');
INSERT INTO Sorten (ID, backwarensorte) VALUES (2, 'Blechkuchen');
INSERT INTO Sorten (ID, backwarensorte) VALUES (3, 'Rührkuchen');
INSERT INTO Sorten (ID, backwarensorte) VALUES (4, 'Gebäck');

INSERT INTO Gaeste (ID, gastname, vorname, kurzgast, einrichtung, telefon, letzterzugriff)
VALUES (0, '-', NULL, '-', 0, NULL, '2000-01-01 00:00:00');

INSERT INTO Kuchen (ID, anbieter, sorte, kurzkuchen, beschreibung, abgabedatum, anzahl, preis, diabetikergeeignet, letzterzugriff)
VALUES (0, '-', 0, '-', NULL, '2000-01-01 00:00:00', 0, 0, 0, '2000-01-01 00:00:00');
