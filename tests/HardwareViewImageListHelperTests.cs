using System.Windows.Forms;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    public class HardwareViewImageListHelperTests
    {
        [Fact]
        public void TypesWithoutAnImageFallBackToTheUnknownImage()
        {
            HardwareViewImageListHelper.InitializeImageList(new ImageList());

            int unknown = HardwareViewImageListHelper.GetImageIndex(HardwareViewImageListHelper.Type_Unknown);
            Assert.True(unknown >= 0);
            Assert.Equal(unknown, HardwareViewImageListHelper.GetImageIndex(HardwareViewImageListHelper.Type_Interface));
            Assert.Equal(unknown, HardwareViewImageListHelper.GetImageIndex("Scanner"));
            Assert.NotEqual(unknown, HardwareViewImageListHelper.GetImageIndex(HardwareViewImageListHelper.Type_MemoryDevice));
        }
    }
}
