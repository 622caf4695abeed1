using DalneTro.CommonControls.UI.TreeConfiguration.Classes;
using DalneTro.ElementExtentions;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace DalneTro.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The configuration tree window: the nodes on the left, the selected node's tabs on the right.
    /// </summary>
    public partial class TMainWindow2 : Window
    {
        public TMainWindow2()
        {
            InitializeComponent();
        }

        public DocumentContainer DocHolder { get; set; }

        public string HelpUrl { get; set; }

        private TreeWindowVM ViewModel => (TreeWindowVM)DataContext;

        public void BindCurrentConfig(TreeWindowVM viewModel)
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Restores the size, and the location when asked, kept in the file in the user's
        /// application data, and stores them there when the window closes.
        /// </summary>
        public void BindWindowSettingsToFile(string fileName, bool adjustFormLocationToLastCoordinate)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalneTro", fileName);
            if (File.Exists(path))
            {
                XElement settings = XElement.Load(path);
                Width = (double)settings.Attribute(nameof(Width));
                Height = (double)settings.Attribute(nameof(Height));
                if (adjustFormLocationToLastCoordinate)
                {
                    WindowStartupLocation = WindowStartupLocation.Manual;
                    Left = (double)settings.Attribute(nameof(Left));
                    Top = (double)settings.Attribute(nameof(Top));
                }
            }
            Closed += (sender, e) =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XElement("WindowSettings", new XAttribute(nameof(Width), Width), new XAttribute(nameof(Height), Height),
                    new XAttribute(nameof(Left), Left), new XAttribute(nameof(Top), Top)).Save(path);
            };
        }

        private void Save_Click(object sender, RoutedEventArgs e) => ViewModel.SaveConfig();

        private void SaveAs_Click(object sender, RoutedEventArgs e) => ViewModel.SaveAsConfig();

        private void Rename_Click(object sender, RoutedEventArgs e) => ViewModel.RenameConfig();

        private void Ok_Click(object sender, RoutedEventArgs e) => DialogResult = true;

        private void Help_Click(object sender, RoutedEventArgs e) => Process.Start(HelpUrl);
    }
}
