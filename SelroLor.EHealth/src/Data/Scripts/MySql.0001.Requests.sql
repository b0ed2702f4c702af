-- Local store of the eHealth client (MySQL/MariaDB): the offline request queue and the JRUZ identifier cache.
CREATE TABLE IF NOT EXISTS `eh_Requests` (
    `Id` BIGINT NOT NULL AUTO_INCREMENT,
    `RequestId` VARCHAR(50) NULL,
    `Author` VARCHAR(50) NULL,
    `RequestState` VARCHAR(25) NULL,
    `RequestType` VARCHAR(250) NULL,
    `RequestParams` LONGTEXT NULL,
    `CallerParams` LONGTEXT NULL,
    `ResponseParams` LONGTEXT NULL,
    `ErrorParams` LONGTEXT NULL,
    `OptionalParams` LONGTEXT NULL,
    PRIMARY KEY (`Id`),
    KEY `IX_eh_Requests_RequestId_Author` (`RequestId`, `Author`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `eh_EntityCache` (
    `Id` BIGINT NOT NULL AUTO_INCREMENT,
    `EntityType` VARCHAR(80) NOT NULL,
    `JruzValue` VARCHAR(20) NOT NULL,
    `IsPzsValue` VARCHAR(500) NOT NULL,
    PRIMARY KEY (`Id`),
    KEY `IX_eh_EntityCache_EntityType_IsPzsValue` (`EntityType`, `IsPzsValue`(191))
) DEFAULT CHARSET=utf8mb4;
