using System;

namespace DalneTro.Wpf.Extensions.Base
{
    /// <summary>
    /// The data context of a window that the view model can close.
    /// </summary>
    public class ViewModelBase
    {
        /// <summary>
        /// Raised with the dialog result when the view should close.
        /// </summary>
        public event Action<bool> Close;

        public virtual void ViewLoaded()
        {
        }

        public virtual bool CanClose(object parameter)
        {
            return true;
        }

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
