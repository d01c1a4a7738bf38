/*
 * Shows a wrapping text in a popup whose child is this control itself. Callers set Text, then call
 * OpenPopup, and later ClosePopup.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.Native
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;

    /// <summary>
    /// The toast: a text in a popup at the bottom of the window.
    /// </summary>
    public class ToastPopup : ContentControl
    {
        private readonly Popup _popup = new Popup();
        private readonly TextBlock _textBlock = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(12, 8, 12, 8) };

        public ToastPopup()
        {
            Content = _textBlock;
            _popup.Child = this;
        }

        public string Text
        {
            get => _textBlock.Text;
            // Null is stored as an empty text.
            set => _textBlock.Text = value ?? string.Empty;
        }

        public void OpenPopup()
        {
            var bounds = Window.Current.Bounds;
            // The sizes come from the current window. For a 1000×600 window the toast is 800 wide,
            // starts 100 from the left and has its top at 480.
            Width = bounds.Width * 0.8;
            _popup.HorizontalOffset = bounds.Width * 0.1;
            _popup.VerticalOffset = bounds.Height * 0.8;
            _popup.IsOpen = true;
        }

        public void ClosePopup()
        {
            _popup.IsOpen = false;
        }
    }
}
