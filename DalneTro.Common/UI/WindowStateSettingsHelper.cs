using System.Windows;
using System.Windows.Input;

namespace DalneTro.Common.UI
{
    public static class WindowStateSettingsHelper
    {
        /// <summary>
        /// Puts the window's top left corner at the mouse pointer.
        /// </summary>
        public static void SetFormLocationByMouse(Window window)
        {
            Point screenPoint = window.PointToScreen(Mouse.GetPosition(window));
            Point location = PresentationSource.FromVisual(window).CompositionTarget.TransformFromDevice.Transform(screenPoint);
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = location.X;
            window.Top = location.Y;
        }
    }
}
