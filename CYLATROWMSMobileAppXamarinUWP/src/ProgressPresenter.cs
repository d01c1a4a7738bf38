/*
 * Shows progress as a modal ContentDialog holding a spinning ring, with optional message text and
 * an optional cancel button. Only the most recent dialog is kept: Show hides any earlier one
 * before building a new one, and Dismiss hides the current one.
 */
using System;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Utils;
using Windows.UI.Xaml.Controls;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class ProgressPresenter : IProgressPresenter
    {
        private readonly ILogger _logger;
        private ContentDialog _contentDialog;

        public ProgressPresenter(ILogger logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
        
        public void Show(string identifier, string text = null, string cancel = null, Action cancelAction = null)
        {
            // UWP allows only one ContentDialog open at a time, so the previous dialog is hidden
            // first.
            _contentDialog?.Hide();
            
            var ring = new ProgressRing()
            {
                IsActive = true,
                Visibility = Windows.UI.Xaml.Visibility.Visible
            };

            // With no text the ring stands alone; otherwise wrapped text sits above the ring with
            // a 20-pixel gap.
            if (text == null)
            {
                _contentDialog = new ContentDialog()
                {
                    Content = ring
                };
            }
            else
            {
                _contentDialog = new ContentDialog()
                {
                    Content = new StackPanel()
                    {
                        Orientation = Windows.UI.Xaml.Controls.Orientation.Vertical,
                        Children = 
                        { 
                            new TextBlock()
                            {
                                Text = text,
                                TextWrapping = Windows.UI.Xaml.TextWrapping.Wrap,
                                Margin = new Windows.UI.Xaml.Thickness(0, 0, 0, 20)
                            },
                            ring
                        }
                    }
                }; 
            }

            // A close button appears only when cancel text is given; clicking it closes the dialog
            // and invokes cancelAction if one was passed.
            if (cancel != null)
            {
                _contentDialog.CloseButtonText = cancel;
                _contentDialog.CloseButtonClick += (sender, args) =>
                {
                    cancelAction?.Invoke();
                };
            }

            // Not awaited, so Show returns at once; the task is handed to FireAndForget with the
            // logger.
            _contentDialog.ShowAsync().AsTask().FireAndForget(_logger);
        }
        
        public void Dismiss(string identifier)
        {
            // Does nothing if Show was never called; the reference is kept after hiding.
            _contentDialog?.Hide();
        }
    }
}
