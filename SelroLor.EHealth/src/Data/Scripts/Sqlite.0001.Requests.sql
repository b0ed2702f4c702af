-- Local store of the eHealth client (SQLite): the offline request queue and the JRUZ identifier cache.
CREATE TABLE IF NOT EXISTS eh_Requests (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    RequestId VARCHAR(50),
    Author VARCHAR(50),
    RequestState VARCHAR(25),
    RequestType VARCHAR(250),
    RequestParams TEXT,
    CallerParams TEXT,
    ResponseParams TEXT,
    ErrorParams TEXT,
    OptionalParams TEXT
);

CREATE INDEX IF NOT EXISTS IX_eh_Requests_RequestId_Author ON eh_Requests (RequestId, Author);

CREATE TABLE IF NOT EXISTS eh_EntityCache (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    EntityType VARCHAR(80) NOT NULL,
    JruzValue VARCHAR(20) NOT NULL,
    IsPzsValue VARCHAR(500) NOT NULL
);

CREATE INDEX IF NOT EXISTS IX_eh_EntityCache_EntityType_IsPzsValue ON eh_EntityCache (EntityType, IsPzsValue);
