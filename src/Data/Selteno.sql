CREATE TABLE Card (
    CardID INTEGER PRIMARY KEY AUTOINCREMENT,
    CodeValue NVARCHAR,
    PersonID INTEGER NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person (PersonID)
);

CREATE TABLE CardInReader (
    CardInReaderID INTEGER PRIMARY KEY AUTOINCREMENT,
    CardID INTEGER,
    ReaderID INTEGER,
    FOREIGN KEY (CardID) REFERENCES Card (CardID),
    FOREIGN KEY (ReaderID) REFERENCES Reader (ReaderID)
);

CREATE TABLE Person (
    PersonID INTEGER PRIMARY KEY AUTOINCREMENT,
    LastName NVARCHAR,
    FirstName NVARCHAR,
    DisplayName NVARCHAR,
    Email NVARCHAR
);

CREATE TABLE PersonGroup (
    PersonGroupID INTEGER PRIMARY KEY AUTOINCREMENT,
    PersonGroupName NVARCHAR
);

CREATE TABLE PersonInGroup (
    PersonInGroupID INTEGER PRIMARY KEY AUTOINCREMENT,
    PersonGroupID INTEGER NOT NULL,
    PersonID INTEGER NOT NULL,
    FOREIGN KEY (PersonID) REFERENCES Person (PersonID),
    FOREIGN KEY (PersonGroupID) REFERENCES PersonGroup (PersonGroupID)
);

CREATE TABLE Reader (
    ReaderID INTEGER PRIMARY KEY AUTOINCREMENT,
    ReaderName NVARCHAR,
    ReaderAddress INTEGER NOT NULL,
    WiegandSignalMode SMALLINT,
    TriggerMode SMALLINT,
    ReaderLocalization SMALLINT,
    LockMode SMALLINT,
    BuzzerControlMode SMALLINT,
    BuzzerAlarmMode SMALLINT,
    LockTriggerTime SMALLINT,
    DoorOpenMaxTime SMALLINT,
    MasterCard1 NVARCHAR,
    MasterCard2 NVARCHAR,
    SpecialCard NVARCHAR,
    Password NVARCHAR,
    SerialNumber NVARCHAR,
    ProcessorID NVARCHAR
);

CREATE TABLE Event (
    EventID INTEGER PRIMARY KEY AUTOINCREMENT,
    CodeValue NVARCHAR,
    PersonName NVARCHAR,
    EventDateTime DATETIME,
    ReaderProcessorID NVARCHAR,
    ReaderName NVARCHAR,
    IoEventMask INTEGER,
    IoStateMask INTEGER,
    CodeStateMask INTEGER,
    EventType INTEGER,
    LastCodeID INTEGER,
    IsAdded BIT,
    IsModified BIT
);

