-- BamLog database (loggedData.accdb). The OleDb stand-in runs this script, one statement per
-- semicolon, when it opens a database file that does not exist yet. INTEGER PRIMARY KEY is an
-- AutoNumber; INT is a Long Integer and reads back as Int32, as Access gives it.

CREATE TABLE Operator (
    OperatorID INTEGER PRIMARY KEY,
    OperatorCallsign TEXT(20),
    OperatorFirstName TEXT(50),
    OperatorMiddleInitial TEXT(5),
    OperatorLastName TEXT(50),
    OperatorSuffix TEXT(10),
    OperatorAddressLine1 TEXT(100),
    OperatorAddressLine2 TEXT(100),
    OperatorPOBox TEXT(20),
    OperatorCity TEXT(50),
    OperatorState TEXT(50),
    OperatorZip TEXT(20),
    OperatorLatitude DOUBLE,
    OperatorLongitude DOUBLE,
    OperatorNotes TEXT,
    OperatorStationDefaultRadio TEXT(100),
    OperatorStationDefaultPower TEXT(20),
    OperatorStationAntenna TEXT(100),
    OperatorEmailAddress TEXT(75)
);

CREATE TABLE Countries (
    CountryID INT PRIMARY KEY,
    CountryName TEXT(100)
);

CREATE TABLE Station (
    StationID INTEGER PRIMARY KEY,
    Callsign TEXT(20),
    FirstName TEXT(50),
    MiddleInitial TEXT(5),
    LastName TEXT(50),
    AddressLine1 TEXT(100),
    AddressLine2 TEXT(100),
    AddressCity TEXT(50),
    AddressState TEXT(50),
    AddressZip TEXT(20),
    CountryID INT,
    Latitude DOUBLE,
    Longitude DOUBLE
);

-- Frequencies in MHz. BandID 0 holds every frequency outside the bands.
CREATE TABLE Bands (
    BandID INT PRIMARY KEY,
    BandName TEXT(20),
    LowerFrequency DOUBLE,
    UpperFrequency DOUBLE
);

CREATE TABLE Contact (
    ContactID INTEGER PRIMARY KEY,
    StationID INT,
    Frequency DOUBLE,
    BandID INT,
    Mode TEXT(20),
    Power TEXT(20),
    SigReportSent TEXT(20),
    SigReportReceived TEXT(20),
    TimeStart DATETIME,
    TimeEnd DATETIME,
    Notes TEXT,
    QSOCardSent INT NOT NULL DEFAULT 0,
    QSOCardReceived INT NOT NULL DEFAULT 0
);

CREATE TABLE UpdateMonitor (
    id INTEGER PRIMARY KEY,
    DBOperationName TEXT(100),
    ApplicationVersion TEXT(20),
    IsComplete INT
);

INSERT INTO Countries (CountryID, CountryName) VALUES (1, 'Canada');
INSERT INTO Countries (CountryID, CountryName) VALUES (2, 'Germany');
INSERT INTO Countries (CountryID, CountryName) VALUES (3, 'Mexico');
INSERT INTO Countries (CountryID, CountryName) VALUES (4, 'United States of America');
INSERT INTO Countries (CountryID, CountryName) VALUES (5, 'Japan');
INSERT INTO Countries (CountryID, CountryName) VALUES (6, 'United Kingdom');

INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (0, 'Out of Band', 0, 0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (1, '160m', 1.8, 2.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (2, '80m', 3.5, 4.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (3, '60m', 5.3305, 5.4065);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (4, '40m', 7.0, 7.3);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (5, '30m', 10.1, 10.15);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (6, '20m', 14.0, 14.35);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (7, '17m', 18.068, 18.168);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (8, '15m', 21.0, 21.45);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (9, '12m', 24.89, 24.99);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (10, '10m', 28.0, 29.7);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (11, '6m', 50.0, 54.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (12, '2m', 144.0, 148.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (13, '1.25m', 222.0, 225.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (14, '70cm', 420.0, 450.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (15, '33cm', 902.0, 928.0);
INSERT INTO Bands (BandID, BandName, LowerFrequency, UpperFrequency) VALUES (16, '23cm', 1240.0, 1300.0);

-- The steps before 2.1.0.0 are SQL Server statements; this database already holds their result.
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('CreateUpdateTrackingTable', '1.1.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('UpdateWriteContactSP', '1.1.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('UpdateGetLastTenContactsForGridSP', '1.2.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('UpdateGetAllContactsForGridSP', '1.2.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('AddEmailColumnToOperatorTable', '1.3.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('UpdateGetContactHistorySP', '1.3.0.0', 1);
INSERT INTO UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete) VALUES ('CreateGetExportSP', '1.3.0.0', 1);

CREATE PROCEDURE GetContactHistory AS SELECT Count(*) AS Expr1, Station.Callsign, Station.FirstName AS [First Name], Station.MiddleInitial AS [Middle Name], Station.LastName AS [Last Name], Station.AddressLine1 AS [Address 1], Station.AddressLine2 AS [Address 2], Station.AddressCity AS City, Station.AddressState AS State, Station.AddressZip AS Zip, Countries.CountryName AS Country, Contact.TimeStart AS [QSO Start], Contact.TimeEnd AS [QSO End], Contact.Frequency AS Frequency, Contact.Mode AS Mode, Station.Latitude, Station.Longitude, IIf(Contact.QSOCardSent,'Yes','No') AS [QSL Card Sent], IIf(Contact.QSOCardReceived,'Yes','No') AS [QSL Card Rcvd], Contact.Notes
FROM (Contact INNER JOIN Station ON Contact.StationID=Station.StationID) INNER JOIN Countries ON Station.CountryID=Countries.CountryID
WHERE Station.Callsign=[@callsign]
GROUP BY Station.Callsign, Station.FirstName, Station.MiddleInitial, Station.LastName, Station.AddressLine1, Station.AddressLine2, Station.AddressCity, Station.AddressState, Station.AddressZip, Countries.CountryName, Contact.TimeStart, Contact.TimeEnd, Contact.Frequency, Contact.Mode, Station.Latitude, Station.Longitude, Contact.QSOCardSent, Contact.QSOCardReceived, Contact.Notes;

CREATE PROCEDURE GetExportData AS SELECT Contact.Frequency AS Frequency, Station.Callsign AS [Remote Callsign], Contact.Mode AS Mode, Contact.TimeStart AS [Start Time], Contact.SigReportSent AS [Sig Report Sent], Contact.SigReportReceived AS [Sig Report Received]
FROM Contact INNER JOIN Station ON Contact.StationID=Station.StationID
WHERE Contact.TimeStart Between CDate([@startdate]) And CDate([@enddate])
ORDER BY Contact.TimeStart;
