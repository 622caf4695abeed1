using System.Collections.Generic;

namespace DalneTro.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Makes the configuration tree window unless a window with the same id is open.
    /// </summary>
    public class TMainWindow2Shower<TVM>
    {
        private static readonly HashSet<string> OpenWindowIds = new HashSet<string>();

        /// <summary>
        /// Held as an object, so that loading this class doesn't load WPF.
        /// </summary>
        private readonly object _form;

        public TMainWindow2Shower(string windowId)
        {
            WasAlreadyOpened = OpenWindowIds.Contains(windowId);
            if (!WasAlreadyOpened)
            {
                var form = new TMainWindow2();
                form.Loaded += (sender, e) => OpenWindowIds.Add(windowId);
                form.Closed += (sender, e) => OpenWindowIds.Remove(windowId);
                _form = form;
            }
        }

        public bool WasAlreadyOpened { get; }

        /// <summary>
        /// Null when a window with the same id is already open.
        /// </summary>
        public TMainWindow2 Form => (TMainWindow2)_form;

        public ITreeConfigManager<TVM> ConfigManager { get; set; }
    }
}
