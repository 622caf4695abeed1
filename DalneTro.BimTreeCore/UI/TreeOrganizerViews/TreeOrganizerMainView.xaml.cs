/*
 * Code-behind for the main tree organizer window, whose DataContext must be a ViewModelBase; any
 * other DataContext makes each handler's cast fail. Loading places the window near the mouse and
 * tells the view model once. A user close is vetoed unless the view model's CanClose agrees, and
 * the view model can end the dialog through CloseView with a result.
 */
namespace DalneTro.BimTreeCore.UI.TreeOrganizerViews
{
    using System.Windows;
    using DalneTro.BimTreeCore.UI.ParametersSelection;
    using DalneTro.Common.UI;
    using Wpf.Extensions.Base;
    using DalneTro.Wpf.Preload;
    using System.ComponentModel;

    public partial class TreeOrganizerMainView
    {
        /// <summary>
        /// Конструктор окна TreeOrganizerMainView.
        /// </summary>
        public TreeOrganizerMainView()
        {
            Preloader.Load();

            Closing += ViewClosing;
            Loaded += MainView_Loaded;

            InitializeComponent();
        }

        /// <summary>
        /// Event handler. Called by Window for Loaded event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event args.</param>
        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            WindowStateSettingsHelper.SetFormLocationByMouse(this);
            ((ViewModelBase)DataContext).ViewLoaded();
            // Unsubscribing after the first run keeps ViewLoaded from being called twice.
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ViewModelBase vm = (ViewModelBase)DataContext;

            if (vm.CanClose(null))
            {
                vm.Close -= CloseView;
                vm.CloseView(true);
            }
            else
            {
                // Cancelling the event keeps the window open when the view model refuses to close.
                e.Cancel = true;
            }
        }

        public void CloseView(bool b)
        {
            // Setting DialogResult in WPF requires the window to have been opened with ShowDialog.
            DialogResult = b;
            ((ViewModelBase)DataContext).Close -= CloseView;
            Close();
        }
    }
}
