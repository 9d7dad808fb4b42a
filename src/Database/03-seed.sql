-- Stand-in for the host program's database: the rows the host ships and the add-in refers to by number.

-- Built-in asset types: the system types (1 = Other, as HardwarePanel's OtherSystemAssetTypeId) and
-- 7, the default type of assets created by identifier (InventoryAddIn.NewAssetByIdentifierAssetType).
INSERT INTO "IN_AssetType" ("AssetTypeId", "AssetType", "ParentAssetTypeId", "SystemAssetTypeId", "IsSystemType", "IsComputer") VALUES
    (1, 'Other', NULL, NULL, true, false),
    (2, 'Computer', NULL, NULL, true, true),
    (3, 'Hub', NULL, NULL, true, false),
    (4, 'Printer', NULL, NULL, true, false),
    (5, 'Router', NULL, NULL, true, false),
    (6, 'Switch', NULL, NULL, true, false),
    (7, 'Workstation', 2, 2, false, true);
ALTER SEQUENCE "IN_AssetType_AssetTypeId_seq" RESTART WITH 101;

-- The unassigned asset: holder of items transferred away from deleted or retired assets.
INSERT INTO "WORKSTAT" ("WS_NUM", "COMPNAME", "IDENTIFIER", "ASSETTYPEID") VALUES
    (999999, 'Unassigned', 'Unassigned', 1);

-- Audit queue statuses (AuditWorkstationsNowStatusWindow.AuditStatus).
INSERT INTO "AUDITQUEUESTATUS" ("ID", "NAME") VALUES
    (0, 'Requested'), (1, 'Scheduled'), (2, 'Attempted'), (3, 'Started'), (4, 'Waiting'),
    (5, 'Released'), (6, 'Succeeded'), (7, 'Connection Failed'), (8, 'No IP Address'),
    (9, 'Validation Failed'), (10, 'Update Failed'), (11, 'Merge Failed'), (12, 'Audit Failed'),
    (13, 'Audit Timed Out'), (14, 'Software Push Failed');

-- Auto-log activities (AssetDetailWindow logs 1; InventoryActivityType).
INSERT INTO "AUTOLOG_ACTIVITY_TYPE" ("ID", "NAME") VALUES
    (1, 'Asset Modified'), (2, 'Asset Created'), (3, 'Asset Deleted');

-- Software categorization (SoftwareCategorization) and installation status (6 = deleted, as the
-- installed file and program dialogs filter it).
INSERT INTO "SOFTWARETYPECODE" ("ID", "NAME") VALUES
    (0, 'Unidentified'), (1, 'Managed'), (2, 'Excluded'), (3, 'Alert');

INSERT INTO "WSSOFTWARESTATCODE" ("ID", "NAME") VALUES
    (0, 'Current'), (1, 'New'), (2, 'Changed'), (6, 'Deleted');

-- The shipped hardware view of each system asset type (HardwarePanel; 626 is the view it opens first,
-- HardwarePanelSettings.LastVisitedHardwareViewId): every component shown.
INSERT INTO "GRIDVIEW" ("ID", "NAME", "GRIDKEY", "LAYOUT", "TYPE", "ACTIVE", "TECHNICIAN_ID") VALUES
    (626, 'All Hardware', 'ComputerHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL),
    (627, 'All Hardware', 'OtherHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL),
    (628, 'All Hardware', 'HubHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL),
    (629, 'All Hardware', 'PrinterHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL),
    (630, 'All Hardware', 'RouterHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL),
    (631, 'All Hardware', 'SwitchHardwareTab.XtraTreeList', '<XtraTreeListView />', 'View', false, NULL);
SELECT setval('"GRIDVIEW_ID_seq"', 1000);
