-- Stand-in for the host program's database: the views the add-in's grids, searches and previews name
-- as tables (ViewDefinition.TableName, search item tables, preview queries), over the tables of 01-schema.sql.

-- Assets with their type, user and the technician's rights (the signed-in technician is an administrator).
CREATE VIEW "vWorkstatWithUser" AS
SELECT w."ASSETTYPEID"::text AS "AssetTypeIcon",  -- the type icon column (AssetsBrowsePanel's image editor, keyed by type id)
       w."WS_NUM",
       w."COMPNAME" AS "ASSET_NAME",
       w."COMPNAME" AS "NAME",
       w."IDENTIFIER",
       t."AssetType",
       w."ASSETTYPEID" AS "AssetTypeId",
       COALESCE(t."SystemAssetTypeId", t."AssetTypeId") AS "SystemAssetTypeId",
       t."IsComputer",
       w."SCHEDULEDAUDITELIGIBLE" AS "ScheduledAuditEligibleFlag",
       w."WORKSTATIONSTATEID" AS "WorkStationStateId",
       w."STATEDATE" AS "StateDate",
       w."SERIALNUMBER" AS "SerialNumber",
       true AS "PermitDelete",
       true AS "PermitModify",
       7 AS "PermissionBitMask",
       (SELECT count(*) FROM "ATTACHMENT" a WHERE a."WS_NUM" = w."WS_NUM" AND a."KIND" = 'ATTACHMENT')::integer AS "NumberOfAttachments",
       w."DEPT_NUM",
       w."DEPT" AS "WORKSTAT_DEPT",
       w."LOCATION" AS "WORKSTAT_LOCATION",
       w."DOS_VER",
       w."AWS_NUM",
       w."OPERATINGSYSTEMVERSION",
       w."OPERATINGSYSTEMSERVICEPACK",
       w."CPUMODEL",
       w."CPU_SPEED",
       w."TCPIP",
       w."NODE_ADDR",
       w."DOMAIN",
       (SELECT max(a."AUDITDATE") FROM "AUDIT" a WHERE a."WS_NUM" = w."WS_NUM") AS "AUDIT_DATE",
       w."USER_ID",
       u."FULL_NAME" AS "UserFullName",
       u."LOGIN_NAME" AS "UserLoginName",
       u."EMAIL" AS "UserEmail",
       n."NAME" AS "NETWORK"
FROM "WORKSTAT" w
LEFT JOIN "IN_AssetType" t ON t."AssetTypeId" = w."ASSETTYPEID"
LEFT JOIN "USERS" u ON u."ID" = w."USER_ID"
LEFT JOIN "NETWORK" n ON n."ID" = w."NETWORK_ID";

-- The asset browse views: active assets (all, by system asset type) and retired assets.
CREATE VIEW "z$vAsset$AllAssets" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0;

CREATE VIEW "z$vAsset$AllComputers" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 2;

CREATE VIEW "z$vAsset$AllHubs" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 3;

CREATE VIEW "z$vAsset$AllPrinters" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 4;

CREATE VIEW "z$vAsset$AllRouters" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 5;

CREATE VIEW "z$vAsset$AllSwitches" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 6;

CREATE VIEW "z$vAsset$AllOthers" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 0 AND "SystemAssetTypeId" = 1;

CREATE VIEW "z$vAsset$AllRetiredAssets" AS
SELECT * FROM "vWorkstatWithUser" WHERE "WorkStationStateId" = 1;

-- The tracked items of assets, and one row with null item columns for an asset without any
-- (the delete dialog lists every asset and adds its own TRANSFER column).
CREATE VIEW "vWorkstationItems" AS
SELECT i."ITEM_ID",
       w."WS_NUM",
       w."COMPNAME",
       i."PRODUCT",
       i."PART_NUM",
       i."SER_NUM",
       i."MANUFACTURER",
       i."PRODUCT_TYPE",
       i."SOURCE"
FROM "WORKSTAT" w
LEFT JOIN "ITEM" i ON i."WS_NUM" = w."WS_NUM" AND NOT i."IS_DELETED";

-- The master item listing names the product table in lower case.
CREATE VIEW "product" AS
SELECT * FROM "PRODUCT";

-- The audit queue with status names and asset names.
CREATE VIEW "vAuditQueueStatus" AS
SELECT q."AUDITQUEID",
       q."WS_NUM",
       w."COMPNAME" AS "AssetName",
       q."STATUS",
       s."NAME" AS "AuditQueueStatusName",
       s."NAME" AS "AuditQueStatusName",
       q."EXECUTIONDATETIME",
       q."COMPLETEDDATETIME",
       q."EXTENDEDINFO",
       q."AUDITNOWBATCHID" AS "AuditNowBatchId",
       q."REQUESTED_BY",
       q."REQUESTED_AT"
FROM "AUDITQUEUE" q
JOIN "WORKSTAT" w ON w."WS_NUM" = q."WS_NUM"
JOIN "AUDITQUEUESTATUS" s ON s."ID" = q."STATUS";

CREATE VIEW "vWorkstationAuditStatus" AS
SELECT * FROM "vAuditQueueStatus";

-- The asset change log.
CREATE VIEW "vDBChangeLog$AssetSummary" AS
SELECT l."ID",
       l."WS_NUM",
       w."COMPNAME" AS "ASSET_NAME",
       l."LOG_DATE",
       l."TECHNICIAN",
       COALESCE(a."NAME", l."ACTIVITY_TYPE"::text) AS "Activity",
       l."DESCRIPTION"
FROM "AUTOLOG" l
LEFT JOIN "WORKSTAT" w ON w."WS_NUM" = l."WS_NUM"
LEFT JOIN "AUTOLOG_ACTIVITY_TYPE" a ON a."ID" = l."ACTIVITY_TYPE";

-- Hardware values of the latest audit of each asset (and values entered without audit).
CREATE VIEW "vWorkstationComponentCurrent" AS
SELECT c."WorkstationComponentId",
       c."WS_NUM",
       c."AUDIT_ID",
       c."ComponentId",
       c."GroupId",
       c."ComponentValue",
       c."StatusCode",
       c."IsSticky"
FROM "WorkstationComponent" c
WHERE c."AUDIT_ID" IS NULL
   OR c."AUDIT_ID" = (SELECT max(a."AUDIT_ID") FROM "AUDIT" a WHERE a."WS_NUM" = c."WS_NUM");

-- The asset preview's CPU and network sections.
CREATE VIEW "vRptAssetCPUInfo" AS
SELECT "WS_NUM", "CPUMODEL" AS "Model", "CPU_SPEED" AS "Speed"
FROM "WORKSTAT";

CREATE VIEW "vRptAssetNICInfo" AS
SELECT "WS_NUM", "TCPIP" AS "IPAddress", "NODE_ADDR" AS "MACAddress"
FROM "WORKSTAT";

-- Software found on one asset (filtered by the panels on WS_NUM / WorkstationId).
-- Anomalies: alert software, or managed software installed without authorization.
CREATE VIEW "vWorkstationSoftwareAll" AS
SELECT ws."WSSOFTWARE_ID",
       ws."WS_NUM",
       ws."WS_NUM" AS "WorkstationId",
       s."SoftwareId",
       s."NAME" AS "Name",
       s."VERSION" AS "Version",
       s."VENDOR" AS "Vendor",
       s."SIZE" AS "FileSize",
       ws."PATH" AS "Path",
       (SELECT string_agg(t."NAME", ', ' ORDER BY t."NAME") FROM "SoftwareTitleFile" tf JOIN "SOFTWARETITLE" t ON t."TitleID" = tf."TitleID"
        WHERE tf."SoftwareId" = s."SoftwareId") AS "SoftwareTitleName",
       s."SoftwareTypeCodeId",
       ws."WorkstationSoftwareStatCodeId",
       ws."WorkstationSoftwareStatCodeId" AS "StatusCode",
       ws."Authorized"
FROM "WSSOFTWARE" ws
JOIN "SOFTWARE" s ON s."SoftwareId" = ws."SoftwareId";

CREATE VIEW "vWorkstationSoftwareAnomalies" AS
SELECT * FROM "vWorkstationSoftwareAll"
WHERE "SoftwareTypeCodeId" = 3 OR ("SoftwareTypeCodeId" = 1 AND NOT "Authorized");

CREATE VIEW "vWorkstationSoftwareAlertFiles" AS
SELECT * FROM "vWorkstationSoftwareAll" WHERE "SoftwareTypeCodeId" = 3;

CREATE VIEW "vWorkStatSoftManagedFiles" AS
SELECT * FROM "vWorkstationSoftwareAll" WHERE "SoftwareTypeCodeId" = 1;

CREATE VIEW "vWorkStatSoftExclFiles" AS
SELECT * FROM "vWorkstationSoftwareAll" WHERE "SoftwareTypeCodeId" = 2;

CREATE VIEW "vWorkStatSoftUnidentFiles" AS
SELECT * FROM "vWorkstationSoftwareAll" WHERE "SoftwareTypeCodeId" = 0;

CREATE VIEW "vWorkstationProgramAll" AS
SELECT wp."WSPROGRAM_ID" AS "WorkstationInstalledProgramId",
       wp."WS_NUM",
       wp."WS_NUM" AS "WorkstationId",
       p."InstalledProgramId",
       p."NAME" AS "Name",
       p."VERSION" AS "Version",
       p."PUBLISHER" AS "Publisher",
       wp."InstalledSize",
       (SELECT string_agg(t."NAME", ', ' ORDER BY t."NAME") FROM "SoftwareTitleProgram" tp JOIN "SOFTWARETITLE" t ON t."TitleID" = tp."TitleID"
        WHERE tp."InstalledProgramId" = p."InstalledProgramId") AS "SoftwareTitleName",
       p."SoftwareTypeCodeId" AS "ProgramTypeCodeId",
       wp."WorkstationSoftwareStatCodeId",
       wp."WorkstationSoftwareStatCodeId" AS "StatusCode",
       wp."Authorized"
FROM "WSPROGRAM" wp
JOIN "PROGRAM" p ON p."InstalledProgramId" = wp."InstalledProgramId";

CREATE VIEW "vWorkstationProgramAnomalies" AS
SELECT * FROM "vWorkstationProgramAll"
WHERE "ProgramTypeCodeId" = 3 OR ("ProgramTypeCodeId" = 1 AND NOT "Authorized");

CREATE VIEW "vWorkStatProgAlertPrograms" AS
SELECT * FROM "vWorkstationProgramAll" WHERE "ProgramTypeCodeId" = 3;

CREATE VIEW "vWorkStatProgManagedProgs" AS
SELECT * FROM "vWorkstationProgramAll" WHERE "ProgramTypeCodeId" = 1;

CREATE VIEW "vWorkStatProgExclPrograms" AS
SELECT * FROM "vWorkstationProgramAll" WHERE "ProgramTypeCodeId" = 2;

CREATE VIEW "vWorkStatProgUnidentProgs" AS
SELECT * FROM "vWorkstationProgramAll" WHERE "ProgramTypeCodeId" = 0;

-- The software catalogs (base data), by categorization; "Name" is the software title the base data panels name.
CREATE VIEW "vSoftwareAll" AS
SELECT s."SoftwareId",
       s."SoftwareTypeCodeId" AS "SoftwareType",
       s."NAME" AS "FileName",
       s."VERSION" AS "Version",
       s."VENDOR" AS "Vendor",
       s."SIZE" AS "FileSize",
       s."PRODUCTNAME" AS "ProductName",
       s."PRODUCTVERSION" AS "ProductVersion",
       (SELECT string_agg(t."NAME", ', ' ORDER BY t."NAME") FROM "SoftwareTitleFile" tf JOIN "SOFTWARETITLE" t ON t."TitleID" = tf."TitleID"
        WHERE tf."SoftwareId" = s."SoftwareId") AS "Name",
       (SELECT count(*) FROM "WSSOFTWARE" ws WHERE ws."SoftwareId" = s."SoftwareId" AND ws."WorkstationSoftwareStatCodeId" <> 6)::integer AS "InstalledCount",
       EXISTS (SELECT 1 FROM "WSSOFTWARE" ws WHERE ws."SoftwareId" = s."SoftwareId" AND NOT ws."Authorized" AND ws."WorkstationSoftwareStatCodeId" <> 6) AS "HasUnauthorized"
FROM "SOFTWARE" s;

CREATE VIEW "vSoftwareAnomalies" AS
SELECT * FROM "vSoftwareAll" WHERE "SoftwareType" = 3 OR ("SoftwareType" = 1 AND "HasUnauthorized");

CREATE VIEW "vSoftwareAlertFiles" AS
SELECT * FROM "vSoftwareAll" WHERE "SoftwareType" = 3;

CREATE VIEW "vSoftwareManagedFiles" AS
SELECT * FROM "vSoftwareAll" WHERE "SoftwareType" = 1;

CREATE VIEW "vSoftwareExcludedFiles" AS
SELECT * FROM "vSoftwareAll" WHERE "SoftwareType" = 2;

CREATE VIEW "vSoftwareUnidentifiedFiles" AS
SELECT * FROM "vSoftwareAll" WHERE "SoftwareType" = 0;

CREATE VIEW "vProgramAll" AS
SELECT p."InstalledProgramId" AS "Id",
       p."SoftwareTypeCodeId" AS "ProgramType",
       p."NAME" AS "ProgramName",
       p."VERSION" AS "Version",
       p."PUBLISHER" AS "Publisher",
       (SELECT string_agg(t."NAME", ', ' ORDER BY t."NAME") FROM "SoftwareTitleProgram" tp JOIN "SOFTWARETITLE" t ON t."TitleID" = tp."TitleID"
        WHERE tp."InstalledProgramId" = p."InstalledProgramId") AS "Name",
       (SELECT count(*) FROM "WSPROGRAM" wp WHERE wp."InstalledProgramId" = p."InstalledProgramId" AND wp."WorkstationSoftwareStatCodeId" <> 6)::integer AS "InstalledCount",
       EXISTS (SELECT 1 FROM "WSPROGRAM" wp WHERE wp."InstalledProgramId" = p."InstalledProgramId" AND NOT wp."Authorized" AND wp."WorkstationSoftwareStatCodeId" <> 6) AS "HasUnauthorized"
FROM "PROGRAM" p;

CREATE VIEW "vProgramAnomalies" AS
SELECT * FROM "vProgramAll" WHERE "ProgramType" = 3 OR ("ProgramType" = 1 AND "HasUnauthorized");

CREATE VIEW "vProgramAlertPrograms" AS
SELECT * FROM "vProgramAll" WHERE "ProgramType" = 3;

CREATE VIEW "vProgramManagedPrograms" AS
SELECT * FROM "vProgramAll" WHERE "ProgramType" = 1;

CREATE VIEW "vProgramExcludedPrograms" AS
SELECT * FROM "vProgramAll" WHERE "ProgramType" = 2;

CREATE VIEW "vProgramUnidentifiedPrograms" AS
SELECT * FROM "vProgramAll" WHERE "ProgramType" = 0;

-- Assets on which a file / a program is installed (filtered by SoftwareId / InstalledProgramId).
CREATE VIEW "vAssetsWithFile" AS
SELECT ws."WSSOFTWARE_ID",
       w."WS_NUM",
       w."COMPNAME" AS "ASSET_NAME",
       t."AssetType",
       ws."SoftwareId",
       ws."PATH" AS "Path",
       ws."Authorized",
       ws."WorkstationSoftwareStatCodeId" AS "StatusCode",
       w."WORKSTATIONSTATEID" AS "WorkStationStateId"
FROM "WSSOFTWARE" ws
JOIN "WORKSTAT" w ON w."WS_NUM" = ws."WS_NUM"
LEFT JOIN "IN_AssetType" t ON t."AssetTypeId" = w."ASSETTYPEID";

CREATE VIEW "vAssetsWithProgram" AS
SELECT wp."WSPROGRAM_ID" AS "WorkstationInstalledProgramId",
       w."WS_NUM",
       w."COMPNAME" AS "ASSET_NAME",
       t."AssetType",
       wp."InstalledProgramId",
       wp."Authorized",
       wp."WorkstationSoftwareStatCodeId" AS "StatusCode",
       w."WORKSTATIONSTATEID" AS "WorkStationStateId"
FROM "WSPROGRAM" wp
JOIN "WORKSTAT" w ON w."WS_NUM" = wp."WS_NUM"
LEFT JOIN "IN_AssetType" t ON t."AssetTypeId" = w."ASSETTYPEID";

-- Software titles of an asset (its installations of the title's files and programs): licensed when the
-- title's licence is assigned to the asset.
CREATE VIEW "vAsset$SoftwareTitle" AS
SELECT x."WS_NUM",
       x."TitleID",
       t."NAME" AS "SoftwareTitleName",
       t."NAME" AS "Name",
       count(*)::integer AS "InstallationCount",
       EXISTS (SELECT 1 FROM "SoftwareTitleLicense" l WHERE l."TitleID" = x."TitleID" AND l."WS_NUM" = x."WS_NUM") AS "IsLicensed"
FROM (SELECT ws."WS_NUM", tf."TitleID"
      FROM "WSSOFTWARE" ws JOIN "SoftwareTitleFile" tf ON tf."SoftwareId" = ws."SoftwareId"
      WHERE ws."WorkstationSoftwareStatCodeId" <> 6
      UNION ALL
      SELECT wp."WS_NUM", tp."TitleID"
      FROM "WSPROGRAM" wp JOIN "SoftwareTitleProgram" tp ON tp."InstalledProgramId" = wp."InstalledProgramId"
      WHERE wp."WorkstationSoftwareStatCodeId" <> 6) x
JOIN "SOFTWARETITLE" t ON t."TitleID" = x."TitleID"
GROUP BY x."WS_NUM", x."TitleID", t."NAME";

-- Asset reconciliation of network scan results.
CREATE VIEW "vScannedDeviceAll" AS
SELECT d."SCANNED_DEVICE_ID",
       d."SCANNED_DEVICE_ID" AS "DeviceId",
       d."NAME" AS "DeviceName",
       d."DOMAIN",
       d."DOMAIN" AS "DeviceDomain",
       d."IP_ADDR" AS "DeviceIPAddress",
       substring(d."IP_ADDR" from '^(\d+\.\d+\.\d+)\.') AS "IP_ADDR_ClassCPortion",
       substring(d."IP_ADDR" from '^(\d+\.\d+\.\d+)\.') AS "DeviceIPAddressClassCPortion",
       d."MAC_ADDR" AS "DeviceMACAddress",
       d."AssetTypeId",
       d."AssetTypeId" AS "DeviceAssetTypeId",
       d."WS_NUM" AS "ScannedDeviceAssetId",
       d."WS_NUM" AS "DeviceAssetId",
       d."STATE",
       d."ActionId",
       d."MatchGroupEnum",
       d."SNMP_CONTACT" AS "DeviceSMNPContact",
       d."SNMP_DESCRIPTION" AS "DeviceSMNPDescription",
       d."SNMP_LOCATION" AS "DeviceSMNPLocation",
       d."SNMP_OBJECTID" AS "DeviceSMNPObjectId",
       d."CREATED_DATE" AS "DeviceCreationDate",
       d."LAST_SCAN_DATE" AS "DeviceLastScanDate",
       d."LAST_SCAN_DATE" IS NOT NULL AS "PreviouslyScanned",
       w."WS_NUM" AS "AssetId",
       w."IDENTIFIER" AS "AssetIdentifier",
       w."COMPNAME" AS "Asset_CompName",
       w."COMPNAME" AS "AssetComputerName",
       w."ASSETTYPEID" AS "Asset_AssetTypeId",
       w."ASSETTYPEID" AS "AssetAssetTypeId"
FROM "SCANNED_DEVICE" d
LEFT JOIN "WORKSTAT" w ON w."WS_NUM" = d."WS_NUM";

CREATE VIEW "vScannedDevice$NewDevice" AS
SELECT * FROM "vScannedDeviceAll" WHERE "STATE" = 0 AND "ScannedDeviceAssetId" IS NULL AND "AssetTypeId" IS NOT NULL;

CREATE VIEW "vScannedDevice$MatchedDevice" AS
SELECT * FROM "vScannedDeviceAll" WHERE "STATE" = 0 AND "ScannedDeviceAssetId" IS NOT NULL;

CREATE VIEW "vScannedDevice$Unidentified" AS
SELECT * FROM "vScannedDeviceAll" WHERE "STATE" = 0 AND "ScannedDeviceAssetId" IS NULL AND "AssetTypeId" IS NULL;

CREATE VIEW "vScannedDevice$IgnoredDevice" AS
SELECT * FROM "vScannedDeviceAll" WHERE "STATE" = 1;

-- Active assets that the last scans did not find, and assets excluded from scan processing.
CREATE VIEW "vScannedDevice$MissingAsset" AS
SELECT w."WS_NUM" AS "AssetId",
       w."IDENTIFIER" AS "AssetIdentifier",
       w."COMPNAME" AS "AssetComputerName",
       w."ASSETTYPEID" AS "AssetTypeId",
       w."ASSETTYPEID" AS "AssetAssetTypeId",
       w."DOMAIN",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "IP_ADDR_ClassCPortion",
       NULL::integer AS "ScannedDeviceAssetId",
       NULL::integer AS "DeviceId",
       w."ASSETTYPEID" AS "DeviceAssetTypeId",
       w."WS_NUM" AS "DeviceAssetId",
       w."DOMAIN" AS "DeviceDomain",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "DeviceIPAddressClassCPortion",
       0 AS "MatchGroupEnum",
       EXISTS (SELECT 1 FROM "SCANNED_DEVICE" d WHERE d."WS_NUM" = w."WS_NUM") AS "PreviouslyScanned",
       (SELECT max(d."LAST_SCAN_DATE") FROM "SCANNED_DEVICE" d WHERE d."WS_NUM" = w."WS_NUM") AS "LastScanDate",
       0 AS "ActionId"
FROM "WORKSTAT" w
WHERE w."WORKSTATIONSTATEID" = 0
  AND w."ASSETSCANPROCESSINGTYPE" <> 3
  AND w."WS_NUM" <> 999999
  AND NOT EXISTS (SELECT 1 FROM "SCANNED_DEVICE" d WHERE d."WS_NUM" = w."WS_NUM" AND d."STATE" = 0);

CREATE VIEW "vScannedDevice$IgnoredAsset" AS
SELECT w."WS_NUM" AS "AssetId",
       w."IDENTIFIER" AS "AssetIdentifier",
       w."COMPNAME" AS "AssetComputerName",
       w."ASSETTYPEID" AS "AssetTypeId",
       w."ASSETTYPEID" AS "AssetAssetTypeId",
       w."DOMAIN",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "IP_ADDR_ClassCPortion",
       NULL::integer AS "DeviceId",
       w."ASSETTYPEID" AS "DeviceAssetTypeId",
       w."WS_NUM" AS "DeviceAssetId",
       w."DOMAIN" AS "DeviceDomain",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "DeviceIPAddressClassCPortion",
       0 AS "MatchGroupEnum",
       false AS "PreviouslyScanned",
       0 AS "ActionId"
FROM "WORKSTAT" w
WHERE w."ASSETSCANPROCESSINGTYPE" = 3;

-- Asset reconciliation of bar-code tag captures.
CREATE VIEW "vBarCodeDeviceAll" AS
SELECT c."ID" AS "BarCodeDeviceId",
       c."ASSET_TAG" AS "AssetIdentifier",
       c."WS_NUM" AS "BarCodeAssetId",
       c."WS_NUM" AS "AssetId",
       w."COMPNAME" AS "AssetComputerName",
       c."AssetTypeId",
       c."ACTION",
       c."ActionId",
       c."MatchGroupId",
       0 AS "MatchGroupEnum",
       c."BATCH_ID" AS "BarCodeBatchId",
       c."DOMAIN" AS "BarCodeDomain",
       substring(c."IP_ADDR" from '^(\d+\.\d+\.\d+)\.') AS "BarCodeIPAddressClassCPortion",
       EXISTS (SELECT 1 FROM "ASSET_TAG_CAPTURE_LOG" p WHERE p."ASSET_TAG" = c."ASSET_TAG" AND p."ID" < c."ID") AS "PreviouslyScanned",
       c."DEPARTMENT" AS "BarCodeDepartment",
       c."FULL_NAME" AS "BarCodeFullName",
       c."LOCATION" AS "BarCodeLocation",
       c."CAPTURE_DATE"
FROM "ASSET_TAG_CAPTURE_LOG" c
LEFT JOIN "WORKSTAT" w ON w."WS_NUM" = c."WS_NUM";

CREATE VIEW "vBarCodeDevice$NewDevice" AS
SELECT * FROM "vBarCodeDeviceAll" WHERE "ACTION" = 0 AND "BarCodeAssetId" IS NULL;

CREATE VIEW "vBarCodeDevice$MatchedDevice" AS
SELECT * FROM "vBarCodeDeviceAll" WHERE "ACTION" = 0 AND "BarCodeAssetId" IS NOT NULL;

CREATE VIEW "vBarCodeDevice$MissingAsset" AS
SELECT w."WS_NUM" AS "AssetId",
       w."IDENTIFIER" AS "AssetIdentifier",
       w."COMPNAME" AS "AssetComputerName",
       w."ASSETTYPEID" AS "AssetTypeId",
       w."DOMAIN" AS "BarCodeDomain",
       NULL::integer AS "BarCodeDeviceId",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "BarCodeIPAddressClassCPortion",
       0 AS "MatchGroupEnum",
       NULL::integer AS "BarCodeAssetId",
       EXISTS (SELECT 1 FROM "ASSET_TAG_CAPTURE_LOG" c WHERE c."WS_NUM" = w."WS_NUM") AS "PreviouslyScanned",
       (SELECT max(c."CAPTURE_DATE") FROM "ASSET_TAG_CAPTURE_LOG" c WHERE c."WS_NUM" = w."WS_NUM") AS "LastScanDate",
       0 AS "ActionId",
       NULL::integer AS "MatchGroupId"
FROM "WORKSTAT" w
WHERE w."WORKSTATIONSTATEID" = 0
  AND w."BARCODESCANPROCESSINGTYPE" <> 2
  AND w."WS_NUM" <> 999999
  AND NOT EXISTS (SELECT 1 FROM "ASSET_TAG_CAPTURE_LOG" c WHERE c."WS_NUM" = w."WS_NUM" AND c."ACTION" = 0);

CREATE VIEW "vBarCodeDevice$IgnoredAsset" AS
SELECT w."WS_NUM" AS "AssetId",
       w."IDENTIFIER" AS "AssetIdentifier",
       w."COMPNAME" AS "AssetComputerName",
       w."ASSETTYPEID" AS "AssetTypeId",
       w."DOMAIN" AS "BarCodeDomain",
       NULL::integer AS "BarCodeDeviceId",
       w."WS_NUM" AS "BarCodeAssetId",
       substring(w."TCPIP" from '^(\d+\.\d+\.\d+)\.') AS "BarCodeIPAddressClassCPortion",
       0 AS "MatchGroupEnum",
       NULL::integer AS "MatchGroupId",
       false AS "PreviouslyScanned",
       0 AS "ActionId"
FROM "WORKSTAT" w
WHERE w."BARCODESCANPROCESSINGTYPE" = 2;

CREATE VIEW "vBarCodeDevice$IgnoredDevice" AS
SELECT * FROM "vBarCodeDeviceAll" WHERE "ACTION" = 3;

CREATE VIEW "vBarCodeDevice$Unidentified" AS
SELECT * FROM "vBarCodeDeviceAll" WHERE "ACTION" = 0 AND "AssetTypeId" IS NULL;
