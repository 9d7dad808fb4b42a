-- Stand-in for the host program's database: the tables of the business objects the Inventory add-in
-- reads and writes, in their plainest PostgreSQL form. Identifiers are quoted with their exact case.
-- Views over these tables (the names the grids, searches and previews use) are in 02-views.sql,
-- the data the host ships (built-in asset types, statuses, the unassigned asset) in 03-seed.sql.

CREATE TABLE "IMAGE" (
    "ID" serial PRIMARY KEY,
    "IMAGEDATA" bytea,
    "DEFAULTIMAGEDATA" bytea
);

-- Asset types: a tree below the built-in (system) types.
CREATE TABLE "IN_AssetType" (
    "AssetTypeId" serial PRIMARY KEY,
    "AssetType" varchar(255) NOT NULL,
    "ParentAssetTypeId" integer REFERENCES "IN_AssetType" ("AssetTypeId"),
    "SystemAssetTypeId" integer REFERENCES "IN_AssetType" ("AssetTypeId"),
    "IsSystemType" boolean NOT NULL DEFAULT false,
    "IsDeleted" boolean NOT NULL DEFAULT false,
    "IsComputer" boolean NOT NULL DEFAULT false,
    "ImageId" integer REFERENCES "IMAGE" ("ID") ON DELETE SET NULL
);

CREATE TABLE "DEPT" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

CREATE TABLE "DEPT_NUM" (
    "ID" serial PRIMARY KEY,
    "NUMBER" varchar(255) NOT NULL,
    "DEPT_ID" integer REFERENCES "DEPT" ("ID") ON DELETE SET NULL
);

CREATE TABLE "LOCATION" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

CREATE TABLE "NETWORK" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL,
    "DESCRIPTION" text
);

CREATE TABLE "VENDOR" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

-- Users (clients) and technicians of the help desk.
CREATE TABLE "USERS" (
    "ID" serial PRIMARY KEY,
    "LOGIN_NAME" varchar(255),
    "FULL_NAME" varchar(255),
    "EMAIL" varchar(255),
    "PHONE" varchar(64),
    "IS_TECHNICIAN" boolean NOT NULL DEFAULT false,
    "DEPT_ID" integer REFERENCES "DEPT" ("ID") ON DELETE SET NULL,
    "LOCATION_ID" integer REFERENCES "LOCATION" ("ID") ON DELETE SET NULL
);

-- Assets.
CREATE TABLE "WORKSTAT" (
    "WS_NUM" serial PRIMARY KEY,
    "COMPNAME" varchar(255),
    "IDENTIFIER" varchar(255),
    "DESCRIPTION" text,
    "ASSETTYPEID" integer REFERENCES "IN_AssetType" ("AssetTypeId"),
    "DEPT_ID" integer REFERENCES "DEPT" ("ID") ON DELETE SET NULL,
    "DEPT" varchar(255),
    "DEPT_NUM_ID" integer REFERENCES "DEPT_NUM" ("ID") ON DELETE SET NULL,
    "DEPT_NUM" varchar(255),
    "LOCATION_ID" integer REFERENCES "LOCATION" ("ID") ON DELETE SET NULL,
    "LOCATION" varchar(255),
    "USER_ID" integer REFERENCES "USERS" ("ID") ON DELETE SET NULL,
    "NETWORK_ID" integer REFERENCES "NETWORK" ("ID") ON DELETE SET NULL,
    "SERIALNUMBER" varchar(255),
    "COMPANYASSETUNIQUEID" varchar(255),
    "COMPANYASSETUNIQUEIDSCANDATE" timestamp,
    "MODEMNUMBER" varchar(255),
    "MODEMEXTENSION" varchar(255),
    "BASEOSTYPE" integer NOT NULL DEFAULT 0,
    "WORKSTATIONSTATEID" integer NOT NULL DEFAULT 0,      -- 0 active, 1 retired (AssetCommand: state 1 is not active)
    "STATEDATE" timestamp,
    "SCHEDULEDAUDITELIGIBLE" boolean NOT NULL DEFAULT false,
    "ASSETSCANPROCESSINGTYPE" integer NOT NULL DEFAULT 0,
    "BARCODESCANPROCESSINGTYPE" integer NOT NULL DEFAULT 0,
    "UDF1" varchar(255),
    "UDF2" varchar(255),
    "UDF3" varchar(255),
    "UDF4" varchar(255),
    "UDF5" varchar(255),
    "UDF6" varchar(255),
    -- values written by audits and merges
    "DOS_VER" varchar(255),
    "AWS_NUM" varchar(255),
    "OPERATINGSYSTEMVERSION" varchar(255),
    "OPERATINGSYSTEMSERVICEPACK" varchar(255),
    "CPUMODEL" varchar(255),
    "CPU_SPEED" varchar(255),
    "TCPIP" varchar(255),
    "NODE_ADDR" varchar(255),
    "DOMAIN" varchar(255),
    "CREATED_DATE" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "PRODTYPE" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL,
    "ISSYSTEMOWNED" boolean NOT NULL DEFAULT false
);

-- Master items.
CREATE TABLE "PRODUCT" (
    "PRODUCT_ID" serial PRIMARY KEY,
    "PRODUCT" varchar(255),
    "MANUFACTURER" varchar(255),
    "PART_NUM" varchar(255),
    "PRODTYPE_ID" integer REFERENCES "PRODTYPE" ("ID") ON DELETE SET NULL,
    "VENDOR_ID" integer REFERENCES "VENDOR" ("ID") ON DELETE SET NULL,
    "MAINT_VENDOR_ID" integer REFERENCES "VENDOR" ("ID") ON DELETE SET NULL,
    "PRICE" double precision,
    "WARRANTY" varchar(255),
    "SUPPORT" varchar(255),
    "CONTACT" varchar(255),
    "COMMENTS" text,
    "Y2KSTATUS" varchar(255)
);

CREATE TABLE "PURCHASE_ORDER" (
    "ID" serial PRIMARY KEY,
    "PO_NUM" varchar(255) NOT NULL
);

-- Tracked items of assets.
CREATE TABLE "ITEM" (
    "ITEM_ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "PRODUCT_ID" integer REFERENCES "PRODUCT" ("PRODUCT_ID") ON DELETE SET NULL,
    "PRODUCT" varchar(255),
    "PART_NUM" varchar(255),
    "MANUFACTURER" varchar(255),
    "PRODUCT_TYPE" varchar(255),
    "SER_NUM" varchar(255),
    "KEYVALUE" varchar(255),
    "NOTE" text,
    "SOURCE" integer NOT NULL DEFAULT 0,                   -- 0 manual, 1 designated, 2 audited
    "IS_DELETED" boolean NOT NULL DEFAULT false,
    "INSTALLED_DATE" timestamp,
    "INSTALLED_USER_ID" integer REFERENCES "USERS" ("ID") ON DELETE SET NULL,
    "WARRANTY_EXP" timestamp,
    "PURCHASE_DATE" timestamp,
    "PURCHASE_PRICE" double precision,
    "PO_NUM" varchar(255),
    "PURCHASE_VENDOR_ID" integer REFERENCES "VENDOR" ("ID") ON DELETE SET NULL,
    "LEASE_EXP" timestamp,
    "LEASE_PRICE" double precision,
    "LEASE_REF" varchar(255),
    "LEASE_VENDOR_ID" integer REFERENCES "VENDOR" ("ID") ON DELETE SET NULL,
    "MAINT_EXP" timestamp,
    "MAINT_PRICE" double precision,
    "MAINT_REF" varchar(255),
    "MAINT_VENDOR_ID" integer REFERENCES "VENDOR" ("ID") ON DELETE SET NULL,
    "MISCTEXT1" varchar(255),
    "MISCTEXT2" varchar(255),
    "UDF_DATE1" timestamp,
    "UDF_DATE2" timestamp,
    "UDF_NUMBER1" double precision,
    "UDF_INTEGER1" integer
);

-- Files attached to assets (KIND 'ATTACHMENT') and asset graphics (KIND 'GRAPHIC').
CREATE TABLE "ATTACHMENT" (
    "ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "KIND" varchar(32) NOT NULL DEFAULT 'ATTACHMENT',
    "FILENAME" varchar(1024) NOT NULL,
    "DATA" bytea,
    "CREATED" timestamp NOT NULL DEFAULT now()
);

-- Edit locks of persistent objects (table name + id).
CREATE TABLE "OBJECT_LOCK" (
    "TABLE_NAME" varchar(128) NOT NULL,
    "OBJECT_ID" integer NOT NULL,
    "LOCKED_BY" varchar(255) NOT NULL,
    "LOCKED_AT" timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY ("TABLE_NAME", "OBJECT_ID")
);

-- The asset change log.
CREATE TABLE "AUTOLOG" (
    "ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL,
    "ACTIVITY_TYPE" integer NOT NULL,
    "DESCRIPTION" text,
    "TECHNICIAN" varchar(255),
    "LOG_DATE" timestamp NOT NULL DEFAULT now()
);

CREATE TABLE "AUTOLOG_ACTIVITY_TYPE" (
    "ID" integer PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

-- Saved grid layouts.
CREATE TABLE "GRIDVIEW" (
    "ID" serial PRIMARY KEY,
    "NAME" varchar(255),
    "GRIDKEY" varchar(255),
    "LAYOUT" text,
    "TYPE" varchar(64),
    "ACTIVE" boolean NOT NULL DEFAULT false,
    "TECHNICIAN_ID" integer
);

-- Audits and what they found.
CREATE TABLE "AUDIT" (
    "AUDIT_ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "AUDITDATE" timestamp NOT NULL DEFAULT now(),
    "LICENSE" integer NOT NULL DEFAULT 0
);

CREATE TABLE "FILE_CAPTURE" (
    "ID" serial PRIMARY KEY,
    "AUDIT_ID" integer NOT NULL REFERENCES "AUDIT" ("AUDIT_ID") ON DELETE CASCADE,
    "FILENAME" varchar(1024),
    "DATA" text
);

-- The audit queue: audit requests and their progress.
CREATE TABLE "AUDITQUEUESTATUS" (
    "ID" integer PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

CREATE TABLE "AUDITQUEUE" (
    "AUDITQUEID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "STATUS" integer NOT NULL DEFAULT 0 REFERENCES "AUDITQUEUESTATUS" ("ID"),
    "EXECUTIONDATETIME" timestamp,
    "COMPLETEDDATETIME" timestamp,
    "EXTENDEDINFO" text,
    "AUDITNOWBATCHID" integer,
    "REQUESTED_BY" varchar(255),
    "REQUESTED_AT" timestamp NOT NULL DEFAULT now()
);

-- Hardware: the component/property model of each system asset type and the audited values.
CREATE TABLE "AssetComponentDefinition" (
    "AssetComponentDefinitionId" serial PRIMARY KEY,
    "AssetComponentDefName" varchar(255) NOT NULL,
    "AssetComponentDefName_LOCAL" varchar(255),
    "ParentAssetComponentDefId" integer REFERENCES "AssetComponentDefinition" ("AssetComponentDefinitionId"),
    "SystemAssetTypeId" integer NOT NULL REFERENCES "IN_AssetType" ("AssetTypeId"),
    "DisplayOrderSequence" integer NOT NULL DEFAULT 0
);

CREATE TABLE "AssetPropertyDefinition" (
    "AssetPropertyDefinitionId" serial PRIMARY KEY,
    "AssetComponentDefinitionId" integer NOT NULL REFERENCES "AssetComponentDefinition" ("AssetComponentDefinitionId"),
    "AssetPropertyDefName" varchar(255) NOT NULL,
    "AssetPropertyDefName_LOCAL" varchar(255),
    "PropertyDataType" integer NOT NULL DEFAULT 0,
    "IsKey" boolean NOT NULL DEFAULT false,
    "DisplayOrderSequence" integer NOT NULL DEFAULT 0
);

CREATE TABLE "WorkstationComponent" (
    "WorkstationComponentId" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "AUDIT_ID" integer REFERENCES "AUDIT" ("AUDIT_ID") ON DELETE CASCADE,
    "ComponentId" integer NOT NULL REFERENCES "AssetPropertyDefinition" ("AssetPropertyDefinitionId"),
    "GroupId" integer NOT NULL DEFAULT 0,
    "ComponentValue" text,
    "StatusCode" integer NOT NULL DEFAULT 0,               -- ChangeStatus flags: 1 new, 2 deleted, 4 modified, 8 user modified
    "IsSticky" boolean NOT NULL DEFAULT false
);

-- Software: titles, the file and program catalogs and what audits found on assets.
CREATE TABLE "SOFTWARETITLE" (
    "TitleID" serial PRIMARY KEY,
    "NAME" varchar(255) NOT NULL,
    "LICENSECOUNT" integer
);

CREATE TABLE "SOFTWARETYPECODE" (
    "ID" integer PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

CREATE TABLE "WSSOFTWARESTATCODE" (
    "ID" integer PRIMARY KEY,
    "NAME" varchar(255) NOT NULL
);

CREATE TABLE "SOFTWARE" (
    "SoftwareId" serial PRIMARY KEY,
    "NAME" varchar(1024) NOT NULL,
    "VERSION" varchar(255),
    "SIZE" bigint,
    "VENDOR" varchar(255),
    "PRODUCTNAME" varchar(255),
    "PRODUCTVERSION" varchar(255),
    "DESCRIPTION" text,
    "LICENSEDCOUNT" integer,
    "SoftwareTypeCodeId" integer NOT NULL DEFAULT 0 REFERENCES "SOFTWARETYPECODE" ("ID")
);

CREATE TABLE "WSSOFTWARE" (
    "WSSOFTWARE_ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "SoftwareId" integer NOT NULL REFERENCES "SOFTWARE" ("SoftwareId") ON DELETE CASCADE,
    "WorkstationSoftwareStatCodeId" integer NOT NULL DEFAULT 0,
    "Authorized" boolean NOT NULL DEFAULT false,
    "PATH" varchar(1024)
);

CREATE TABLE "PROGRAM" (
    "InstalledProgramId" serial PRIMARY KEY,
    "NAME" varchar(1024) NOT NULL,
    "VERSION" varchar(255),
    "PUBLISHER" varchar(255),
    "LICENSEDCOUNT" integer,
    "SoftwareTypeCodeId" integer NOT NULL DEFAULT 0 REFERENCES "SOFTWARETYPECODE" ("ID")
);

CREATE TABLE "WSPROGRAM" (
    "WSPROGRAM_ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "InstalledProgramId" integer NOT NULL REFERENCES "PROGRAM" ("InstalledProgramId") ON DELETE CASCADE,
    "WorkstationSoftwareStatCodeId" integer NOT NULL DEFAULT 0,
    "Authorized" boolean NOT NULL DEFAULT false,
    "InstalledSize" bigint
);

-- The files and programs that make up a software title.
CREATE TABLE "SoftwareTitleFile" (
    "TitleID" integer NOT NULL REFERENCES "SOFTWARETITLE" ("TitleID") ON DELETE CASCADE,
    "SoftwareId" integer NOT NULL REFERENCES "SOFTWARE" ("SoftwareId") ON DELETE CASCADE,
    PRIMARY KEY ("TitleID", "SoftwareId")
);

CREATE TABLE "SoftwareTitleProgram" (
    "TitleID" integer NOT NULL REFERENCES "SOFTWARETITLE" ("TitleID") ON DELETE CASCADE,
    "InstalledProgramId" integer NOT NULL REFERENCES "PROGRAM" ("InstalledProgramId") ON DELETE CASCADE,
    PRIMARY KEY ("TitleID", "InstalledProgramId")
);

-- The assets a software title's licence is assigned to.
CREATE TABLE "SoftwareTitleLicense" (
    "TitleID" integer NOT NULL REFERENCES "SOFTWARETITLE" ("TitleID") ON DELETE CASCADE,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    PRIMARY KEY ("TitleID", "WS_NUM")
);

-- Devices found by network scans (discovery) and bar-code tag captures.
CREATE TABLE "SCANNED_DEVICE" (
    "SCANNED_DEVICE_ID" serial PRIMARY KEY,
    "NAME" varchar(255),
    "DOMAIN" varchar(255),
    "IP_ADDR" varchar(64),
    "MAC_ADDR" varchar(64),
    "AssetTypeId" integer REFERENCES "IN_AssetType" ("AssetTypeId"),
    "WS_NUM" integer REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE SET NULL,
    "STATE" integer NOT NULL DEFAULT 0,                    -- 0 none, 1 ignored, 2 processed
    "ActionId" integer NOT NULL DEFAULT 0,
    "MatchGroupEnum" integer NOT NULL DEFAULT 0,
    "SNMP_CONTACT" varchar(255),
    "SNMP_DESCRIPTION" text,
    "SNMP_LOCATION" varchar(255),
    "SNMP_OBJECTID" varchar(255),
    "CREATED_DATE" timestamp NOT NULL DEFAULT now(),
    "LAST_SCAN_DATE" timestamp,
    "MODIFIED_DATE" timestamp
);

CREATE TABLE "ASSET_TAG_CAPTURE_LOG" (
    "ID" serial PRIMARY KEY,
    "ASSET_TAG" varchar(255),
    "WS_NUM" integer REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE SET NULL,
    "AssetTypeId" integer REFERENCES "IN_AssetType" ("AssetTypeId"),
    "ACTION" integer NOT NULL DEFAULT 0,                   -- AssetTagLinkActionType
    "ActionId" integer NOT NULL DEFAULT 0,
    "MatchGroupId" integer,
    "BATCH_ID" integer,
    "DOMAIN" varchar(255),
    "IP_ADDR" varchar(64),
    "DEPARTMENT" varchar(255),
    "FULL_NAME" varchar(255),
    "LOCATION" varchar(255),
    "CAPTURE_DATE" timestamp NOT NULL DEFAULT now()
);

-- Events of a running asset discovery (network scan).
CREATE TABLE "ASSET_SCAN_EVENTS" (
    "ID" serial PRIMARY KEY,
    "REQUEST_ID" integer,
    "EVENT_DATE" timestamp NOT NULL DEFAULT now(),
    "DESCRIPTION" text
);

-- Services the host installs on assets (e.g. the remote control guest).
CREATE TABLE "APPSERVICE_VERSION" (
    "ID" serial PRIMARY KEY,
    "SERVICE" varchar(255) NOT NULL,
    "VERSION" varchar(255)
);

CREATE TABLE "APPSERVICE_INSTALL" (
    "ID" serial PRIMARY KEY,
    "WS_NUM" integer NOT NULL REFERENCES "WORKSTAT" ("WS_NUM") ON DELETE CASCADE,
    "VERSION_ID" integer NOT NULL REFERENCES "APPSERVICE_VERSION" ("ID") ON DELETE CASCADE,
    "INSTALLDATE" timestamp
);

-- E-mail messages sent by the client (the stand-in records them instead of sending).
CREATE TABLE "SentEmail" (
    "Id" serial PRIMARY KEY,
    "SentDate" timestamp NOT NULL DEFAULT now(),
    "FromAddress" text,
    "ToAddresses" text,
    "Subject" text,
    "Body" text,
    "Attachments" text
);
