using System;
using System.Windows.Forms;

namespace BrariVan.TechnicianClient.Example
{
    /// <summary>
    /// The start: does the host program's part and no more.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new Form { Text = "Technician Client", Width = 1024, Height = 768 });
        }
    }
}
