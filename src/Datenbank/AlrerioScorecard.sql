-- Datenbank der Alrerio Scorecard (SQL Server).
-- Ausführen mit: sqlcmd -S <Server> -E -i AlrerioScorecard.sql
-- Fremdschlüssel ohne Kaskade: Teams, Berichtszeiträume und Team-Indikatoren, die noch in
-- Formularen verwendet werden, lassen sich nicht löschen.

IF DB_ID(N'AlrerioScorecard') IS NULL
    CREATE DATABASE AlrerioScorecard;
GO
USE AlrerioScorecard;
GO

CREATE TABLE dbo.Bereiche (
    Bereich char(1) NOT NULL,
    Beschreibung varchar(255) NOT NULL,
    CONSTRAINT PK_Bereiche PRIMARY KEY (Bereich)
);
GO

CREATE TABLE dbo.Teams (
    TeamID int IDENTITY(1,1) NOT NULL,
    Titel varchar(255) NOT NULL,
    CONSTRAINT PK_Teams PRIMARY KEY (TeamID)
);
GO

CREATE TABLE dbo.Zeitraeume (
    ZeitraumID int IDENTITY(1,1) NOT NULL,
    Titel varchar(255) NULL,
    DatumVon date NOT NULL,
    DatumBis date NOT NULL,
    CONSTRAINT PK_Zeitraeume PRIMARY KEY (ZeitraumID)
);
GO

CREATE TABLE dbo.TeamIndikatoren (
    TeamIndID int IDENTITY(1,1) NOT NULL,
    Bereich char(1) NOT NULL,
    Beschreibung varchar(255) NOT NULL,
    Interpretationshilfe varchar(255) NULL,
    WertMin decimal(14,4) NULL,
    WertMax decimal(14,4) NULL,
    Ziel decimal(14,4) NULL,
    Sortierung int NULL,
    IstStandard bit NOT NULL,
    IstProzent bit NOT NULL,
    CONSTRAINT PK_TeamIndikatoren PRIMARY KEY (TeamIndID)
);
GO

CREATE TABLE dbo.HausIndikatoren (
    HausIndID int IDENTITY(1,1) NOT NULL,
    Bereich char(1) NOT NULL,
    Beschreibung varchar(255) NOT NULL,
    Interpretationshilfe varchar(255) NULL,
    Ziel varchar(31) NULL,
    Sortierung int NULL,
    IstStandard bit NOT NULL,
    CONSTRAINT PK_HausIndikatoren PRIMARY KEY (HausIndID)
);
GO

CREATE TABLE dbo.Formulare (
    FormID int IDENTITY(1,1) NOT NULL,
    TeamID int NOT NULL,
    ZeitraumID int NOT NULL,
    CONSTRAINT PK_Formulare PRIMARY KEY (FormID)
);
GO

CREATE TABLE dbo.FormularIndikatoren (
    FormID int NOT NULL,
    TeamIndID int NOT NULL,
    Wert decimal(14,4) NULL,
    CONSTRAINT PK_FormularIndikatoren PRIMARY KEY (FormID, TeamIndID)
);
GO

CREATE TABLE dbo.ZeitraumIndikatoren (
    ZeitraumID int NOT NULL,
    HausIndID int NOT NULL,
    Wert varchar(31) NULL,
    CONSTRAINT PK_ZeitraumIndikatoren PRIMARY KEY (ZeitraumID, HausIndID)
);
GO

CREATE TABLE dbo.Ziele (
    ZielID int IDENTITY(1,1) NOT NULL,
    Beschreibung varchar(255) NOT NULL,
    Ziel decimal(14,4) NULL,
    CONSTRAINT PK_Ziele PRIMARY KEY (ZielID)
);
GO

CREATE TABLE dbo.ZielIndikatoren (
    ZielIndID int IDENTITY(1,1) NOT NULL,
    ZielID int NULL,
    Beschreibung varchar(255) NULL,
    Ziel decimal(14,4) NULL,
    CONSTRAINT PK_ZielIndikatoren PRIMARY KEY (ZielIndID)
);
GO

CREATE TABLE dbo.FormularZiele (
    FormZielID int IDENTITY(1,1) NOT NULL,
    ZielID int NOT NULL,
    FormID int NOT NULL,
    Wert decimal(14,4) NULL,
    WertStdev decimal(14,4) NULL,
    CONSTRAINT PK_FormularZiele PRIMARY KEY (FormZielID)
);
GO

CREATE TABLE dbo.FormularZielIndikatoren (
    FormZielID int NOT NULL,
    ZielIndID int NOT NULL,
    Wert decimal(14,4) NULL,
    WertStdev decimal(14,4) NULL,
    CONSTRAINT PK_FormularZielIndikatoren PRIMARY KEY (FormZielID, ZielIndID)
);
GO

ALTER TABLE dbo.TeamIndikatoren ADD CONSTRAINT FK_TeamIndikatoren_Bereiche FOREIGN KEY (Bereich) REFERENCES dbo.Bereiche (Bereich);
ALTER TABLE dbo.HausIndikatoren ADD CONSTRAINT FK_HausIndikatoren_Bereiche FOREIGN KEY (Bereich) REFERENCES dbo.Bereiche (Bereich);
ALTER TABLE dbo.Formulare ADD CONSTRAINT FK_Formulare_Teams FOREIGN KEY (TeamID) REFERENCES dbo.Teams (TeamID);
ALTER TABLE dbo.Formulare ADD CONSTRAINT FK_Formulare_Zeitraeume FOREIGN KEY (ZeitraumID) REFERENCES dbo.Zeitraeume (ZeitraumID);
ALTER TABLE dbo.FormularIndikatoren ADD CONSTRAINT FK_FormularIndikatoren_Formulare FOREIGN KEY (FormID) REFERENCES dbo.Formulare (FormID);
ALTER TABLE dbo.FormularIndikatoren ADD CONSTRAINT FK_FormularIndikatoren_TeamIndikatoren FOREIGN KEY (TeamIndID) REFERENCES dbo.TeamIndikatoren (TeamIndID);
ALTER TABLE dbo.ZeitraumIndikatoren ADD CONSTRAINT FK_ZeitraumIndikatoren_Zeitraeume FOREIGN KEY (ZeitraumID) REFERENCES dbo.Zeitraeume (ZeitraumID);
ALTER TABLE dbo.ZeitraumIndikatoren ADD CONSTRAINT FK_ZeitraumIndikatoren_HausIndikatoren FOREIGN KEY (HausIndID) REFERENCES dbo.HausIndikatoren (HausIndID);
ALTER TABLE dbo.ZielIndikatoren ADD CONSTRAINT FK_ZielIndikatoren_Ziele FOREIGN KEY (ZielID) REFERENCES dbo.Ziele (ZielID);
ALTER TABLE dbo.FormularZiele ADD CONSTRAINT FK_FormularZiele_Ziele FOREIGN KEY (ZielID) REFERENCES dbo.Ziele (ZielID);
ALTER TABLE dbo.FormularZiele ADD CONSTRAINT FK_FormularZiele_Formulare FOREIGN KEY (FormID) REFERENCES dbo.Formulare (FormID);
ALTER TABLE dbo.FormularZielIndikatoren ADD CONSTRAINT FK_FormularZielIndikatoren_FormularZiele FOREIGN KEY (FormZielID) REFERENCES dbo.FormularZiele (FormZielID);
ALTER TABLE dbo.FormularZielIndikatoren ADD CONSTRAINT FK_FormularZielIndikatoren_ZielIndikatoren FOREIGN KEY (ZielIndID) REFERENCES dbo.ZielIndikatoren (ZielIndID);
GO

-- Werte der Formulare: Typ 0 Team-Indikatoren, Typ 1 Ziele, Typ 2 Indikatoren der Ziele.
-- Ziele gehören zu keinem Bereich der Scorecard; sie stehen unter 'Z'.
CREATE VIEW dbo.vwScorecardTeam (Bereich, BereichBeschreibung, Sortierung, Beschreibung, Ziel, Interpretationshilfe, IstProzent, FormID, TeamID, ZeitraumID, DatumVon, DatumBis, Titel, Wert, WertStdev, Typ)
AS
SELECT ti.Bereich, b.Beschreibung, ti.Sortierung, ti.Beschreibung, ti.Ziel, ti.Interpretationshilfe, ti.IstProzent,
       f.FormID, f.TeamID, f.ZeitraumID, z.DatumVon, z.DatumBis, z.Titel, fi.Wert, CAST(NULL AS decimal(14,4)), 0
FROM dbo.FormularIndikatoren fi
    JOIN dbo.Formulare f ON f.FormID = fi.FormID
    JOIN dbo.Zeitraeume z ON z.ZeitraumID = f.ZeitraumID
    JOIN dbo.TeamIndikatoren ti ON ti.TeamIndID = fi.TeamIndID
    JOIN dbo.Bereiche b ON b.Bereich = ti.Bereich
UNION ALL
SELECT 'Z', 'Ziele', NULL, zl.Beschreibung, zl.Ziel, NULL, CAST(0 AS bit),
       f.FormID, f.TeamID, f.ZeitraumID, z.DatumVon, z.DatumBis, z.Titel, fz.Wert, fz.WertStdev, 1
FROM dbo.FormularZiele fz
    JOIN dbo.Formulare f ON f.FormID = fz.FormID
    JOIN dbo.Zeitraeume z ON z.ZeitraumID = f.ZeitraumID
    JOIN dbo.Ziele zl ON zl.ZielID = fz.ZielID
UNION ALL
SELECT 'Z', 'Ziele', NULL, zl.Beschreibung + ': ' + ISNULL(zi.Beschreibung, ''), zi.Ziel, NULL, CAST(0 AS bit),
       f.FormID, f.TeamID, f.ZeitraumID, z.DatumVon, z.DatumBis, z.Titel, fzi.Wert, fzi.WertStdev, 2
FROM dbo.FormularZielIndikatoren fzi
    JOIN dbo.FormularZiele fz ON fz.FormZielID = fzi.FormZielID
    JOIN dbo.Formulare f ON f.FormID = fz.FormID
    JOIN dbo.Zeitraeume z ON z.ZeitraumID = f.ZeitraumID
    JOIN dbo.ZielIndikatoren zi ON zi.ZielIndID = fzi.ZielIndID
    JOIN dbo.Ziele zl ON zl.ZielID = fz.ZielID;
GO

-- Werte der Haus-Indikatoren je Berichtszeitraum
CREATE VIEW dbo.vwScorecardHaus (Bereich, BereichBeschreibung, Sortierung, Beschreibung, Ziel, Interpretationshilfe, ZeitraumID, DatumVon, DatumBis, Titel, Wert)
AS
SELECT hi.Bereich, b.Beschreibung, hi.Sortierung, hi.Beschreibung, hi.Ziel, hi.Interpretationshilfe,
       z.ZeitraumID, z.DatumVon, z.DatumBis, z.Titel, zi.Wert
FROM dbo.ZeitraumIndikatoren zi
    JOIN dbo.Zeitraeume z ON z.ZeitraumID = zi.ZeitraumID
    JOIN dbo.HausIndikatoren hi ON hi.HausIndID = zi.HausIndID
    JOIN dbo.Bereiche b ON b.Bereich = hi.Bereich;
GO

-- Die vier Bereiche der Balanced Scorecard
INSERT INTO dbo.Bereiche (Bereich, Beschreibung) VALUES
    ('F', 'Finanzen'),
    ('K', 'Kunden'),
    ('P', 'Prozesse'),
    ('L', 'Lernen und Entwicklung');
GO
