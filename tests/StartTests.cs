using System;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheExplorerStartsWithTheModuleCommandsAndTheAssetGridOverItsView()
        {
            InventoryExplorer explorer = Assert.IsType<InventoryExplorer>(Ui.Explorer);
            InventoryModule module = InventoryAddIn.Instance.InventoryModule;
            foreach (string name in new[] { "OpenAsset", "NewAsset", "DeleteAsset", "ChangeAssetDepartment", "MergeAuditData" })
            {
                Assert.NotNull(module.Commands[name]);
            }

            BrariVanGrid grid = Assert.IsType<BrariVanGrid>(Ui.Run(() => explorer.BrowseGrid));
            Ui.Run(() => grid.RefreshData(true));
            string view = grid.ActiveViewDefinition.TableName;
            long rows = Convert.ToInt64(DBSession.ScalarNew("SELECT count(*) FROM \"" + view + "\""));
            Assert.Equal(rows, Ui.Run(() => (long)grid.ActiveView.DataRowCount));
        }
    }
}
