// Stand-in for the host program's landing configuration panel (header, description and links to the child panels), written from the add-in's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class LandingConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private readonly ConfigurationPanelDescriptorCollection _childDescriptors;

        public LandingConfigurationPanel(string panelName, string title, int helpContextId, string header, string description,
            Bitmap largeImage, Icon smallIcon, ConfigurationPanelDescriptorCollection childDescriptors)
        {
            Name = panelName;
            _title = title;
            _helpContextId = helpContextId;
            _largeImage = largeImage;
            _smallIcon = smallIcon;
            _childDescriptors = childDescriptors ?? new ConfigurationPanelDescriptorCollection();

            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            var headerRow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
            if (largeImage != null)
            {
                headerRow.Controls.Add(new PictureBox { Image = largeImage, SizeMode = PictureBoxSizeMode.AutoSize });
            }
            var headerLabel = new Label { Name = "headerLabel", Text = header, AutoSize = true, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) };
            headerRow.Controls.Add(headerLabel);
            layout.Controls.Add(headerRow);
            layout.Controls.Add(new Label { Name = "descriptionLabel", Text = description, AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(3, 8, 3, 12) });

            foreach (ConfigurationPanelDescriptor child in _childDescriptors)
            {
                var link = new LinkLabel { Text = child.Title, Name = child.PanelName, Tag = child, AutoSize = true, Margin = new Padding(16, 4, 3, 4) };
                link.LinkClicked += Link_LinkClicked;
                layout.Controls.Add(link);
            }
            Controls.Add(layout);
        }

        public ConfigurationPanelDescriptorCollection ChildDescriptors
        {
            get { return _childDescriptors; }
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var descriptor = (ConfigurationPanelDescriptor)((Control)sender).Tag;
            var console = FindForm() as AdministrationConsole;
            if (console != null)
            {
                // Later, because opening the child disposes this panel.
                console.BeginInvoke(new Action(() => console.OpenPanel(descriptor.PanelName)));
            }
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }
    }
}
