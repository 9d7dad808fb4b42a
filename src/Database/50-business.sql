-- Tables of the host's business services and servers (stand-in), beyond the entity tables.

-- Requests recorded by the service-management server (audit, merge, discovery, asset monitor cycle).
-- Nothing commands other machines: a request stays Pending until something updates its row.
CREATE TABLE IF NOT EXISTS "ServiceRequest" (
    "Id"           serial PRIMARY KEY,
    "Kind"         varchar(40) NOT NULL,
    "State"        varchar(20) NOT NULL DEFAULT 'Pending',
    "Payload"      text,
    "Requester"    varchar(128),
    "Tracked"      boolean NOT NULL DEFAULT true,
    "FilesMerged"  integer NOT NULL DEFAULT 0,
    "FilesSkipped" integer NOT NULL DEFAULT 0,
    "FilesFailed"  integer NOT NULL DEFAULT 0,
    "FilesLeft"    integer NOT NULL DEFAULT 0,
    "CurrentFile"  text,
    "LogFile"      text,
    "Created"      timestamp NOT NULL DEFAULT now(),
    "Updated"      timestamp NOT NULL DEFAULT now()
);

-- Settings of the inventory configuration objects (admin panels): one row a setting.
CREATE TABLE IF NOT EXISTS "InventoryConfiguration" (
    "Section" varchar(80) NOT NULL,
    "Name"    varchar(80) NOT NULL,
    "Value"   text,
    PRIMARY KEY ("Section", "Name")
);

-- Assets queued for the asset monitor to purge their audit history.
CREATE TABLE IF NOT EXISTS "AuditHistoryPurgeQueue" (
    "AssetId"  integer PRIMARY KEY,
    "Queued"   timestamp NOT NULL DEFAULT now()
);

-- Report requests (printing and previews) recorded by the reporting stand-in.
CREATE TABLE IF NOT EXISTS "ReportRequest" (
    "Id"        serial PRIMARY KEY,
    "ReportKey" varchar(255) NOT NULL,
    "State"     varchar(20) NOT NULL DEFAULT 'Pending',
    "Payload"   text,
    "Requester" varchar(128),
    "Created"   timestamp NOT NULL DEFAULT now()
);

-- Audit modes the audit agent supports (shown by the user-interaction panel); filled by the installation.
CREATE TABLE IF NOT EXISTS "AuditMode" (
    "Id"         integer PRIMARY KEY,
    "MetadataId" integer NOT NULL
);

-- Asset-information prompts the audit agent supports (shown by the user-interaction panel); filled by the installation.
CREATE TABLE IF NOT EXISTS "AssetInfoPrompt" (
    "Id"         integer PRIMARY KEY,
    "MetadataId" integer NOT NULL
);

