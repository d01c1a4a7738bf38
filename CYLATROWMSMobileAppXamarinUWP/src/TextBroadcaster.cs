/*
 * Shows a short text message as a toast on the UWP main window, colored by message type. Each
 * broadcast is marshalled onto the UI thread. There it picks a brush pair from colors in the
 * Xamarin.Forms application resources and fills a single shared popup. It then opens the popup and
 * starts a five-second timer to close it. A newer broadcast cancels the older timer, so only the
 * latest message decides when the toast closes.
 */
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Platform.UWP;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel.Core;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.WMS.MobileApp.Core;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Utils;
using CYLATRO.WMS.MobileApp.Xamarin.UWP.Native;
using System.Threading.Tasks;
using Brush = Windows.UI.Xaml.Media.Brush;
using Color = Xamarin.Forms.Color;
using Thickness = Windows.UI.Xaml.Thickness;
using ColorConverter = Xamarin.Forms.Platform.UWP.ColorConverter;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{

    public class TextBroadcaster : ITextBroadcaster
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Belongs to the pending auto-close delay and is replaced on each broadcast, so only the
        /// latest message's timer can close the popup.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private ColorConverter _colorConverter;

        /// <summary>
        /// Created on the first broadcast and reused for every later one, so new text replaces the
        /// current toast rather than stacking.
        /// </summary>
        private ToastPopup _toastPopup;

        private Brush _errorBackgroundBrush;
        private Brush _errorForegroundBrush;
        private Brush _successBackgroundBrush;
        private Brush _successForegroundBrush;
        private Brush _infoBackgroundBrush;
        private Brush _infoForegroundBrush;

        public TextBroadcaster(ILogger logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }


        private ColorConverter ColorConverter => _colorConverter ?? (_colorConverter = new ColorConverter());

		/// <summary>
		/// Each brush is converted once from its resource color and then cached. These getters are
		/// read only inside the dispatcher callback, so conversion happens on the UI thread.
		/// </summary>
		private Brush ErrorBackgroundBrush => _errorBackgroundBrush ?? (_errorBackgroundBrush = GetXamarinResourceColor("ToastErrorBackgroundColor"));

		private Brush ErrorForegroundBrush => _errorForegroundBrush ?? (_errorForegroundBrush = GetXamarinResourceColor("ToastErrorForegroundColor"));

		private Brush SuccessBackgroundBrush
			=> _successBackgroundBrush ?? (_successBackgroundBrush = GetXamarinResourceColor("ToastSuccessBackgroundColor"));

		private Brush SuccessForegroundBrush
			=> _successForegroundBrush ?? (_successForegroundBrush = GetXamarinResourceColor("ToastSuccessForegroundColor"));

		private Brush InfoBackgroundBrush => _infoBackgroundBrush ?? (_infoBackgroundBrush = GetXamarinResourceColor("ToastInfoBackgroundColor"));

		private Brush InfoForegroundBrush => _infoForegroundBrush ?? (_infoForegroundBrush = GetXamarinResourceColor("ToastInfoForegroundColor"));

		/// <summary>
		/// The key must exist in the current application resources and hold a Color, because the
		/// value is unboxed directly with no fallback.
		/// </summary>
		private Brush GetXamarinResourceColor(string key)
		{
			var color = (Color)global::Xamarin.Forms.Application.Current.Resources[key];
			return (Brush)ColorConverter.Convert(color, null, null, null);
		}

        public void BroadcastText(
            TextBroadcastType type,
            string text)
        {

            // All popup and brush work runs on the main view's dispatcher because these are UI
            // objects, so the method returns before the toast appears.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {


                // A type outside the three handled cases leaves both brushes null, so the popup
                // gets no border, background or text brush.
                Brush realBackgroundBrush = null, realForegroundBrush = null;

                switch (type)
                {
                    case TextBroadcastType.Error:
                        realBackgroundBrush = ErrorBackgroundBrush;
                        realForegroundBrush = ErrorForegroundBrush;
                        break;
                    case TextBroadcastType.Success:
                        realBackgroundBrush = SuccessBackgroundBrush;
                        realForegroundBrush = SuccessForegroundBrush;
                        break;
                    case TextBroadcastType.Info:
                        realBackgroundBrush = InfoBackgroundBrush;
                        realForegroundBrush = InfoForegroundBrush;
                        break;
                }

                if (_toastPopup == null)
                {
					// Hit testing is turned off so the toast does not catch pointer input meant
					// for the page beneath it.
					_toastPopup = new ToastPopup
					{
						BorderThickness = new Thickness(2),
						IsHitTestVisible = false,
						HorizontalContentAlignment = HorizontalAlignment.Center,
						VerticalContentAlignment = VerticalAlignment.Center
					};
                }

                _toastPopup.Text = text;
                // The border reuses the foreground brush, so the outline matches the text color.
                _toastPopup.BorderBrush = realForegroundBrush;
                _toastPopup.Background = realBackgroundBrush;
                _toastPopup.Foreground = realForegroundBrush;

                _toastPopup.OpenPopup();

                // Cancelling the previous delay stops an older timer from closing a newer toast.
                // With a message at 0 s and another at 3 s, the popup closes at 8 s, not 5 s.
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();
                // The continuation uses the synchronization context captured inside the dispatcher
                // callback, so ClosePopup runs on the UI thread.
                Task
                    .Delay(5000, _cancellationTokenSource.Token)
                    .ContinueWith(t =>
                        {
                            // A cancelled delay means a newer message has taken over the popup and
                            // its own timer.
                            if (t.IsCanceled)
                            {
                                return;
                            }

                            _toastPopup.ClosePopup();
                        },
                        TaskScheduler.FromCurrentSynchronizationContext())
                    .FireAndForget(_logger);
            }).AsTask().FireAndForget(_logger);
        }
    }
}
