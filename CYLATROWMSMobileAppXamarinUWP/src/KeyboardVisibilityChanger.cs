/*
 * Asks the current view's input pane to show or hide the touch keyboard; the system may decline
 * either request.
 */
using CYLATRO.MobileApp.Shared.Core;
using Windows.UI.ViewManagement;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class KeyboardVisibilityChanger : IKeyboardVisibilityChanger
    {
        public void HideKeyboard()
        {
            InputPane.GetForCurrentView()?.TryHide();
        }

        public void ShowKeyboard()
        {
            InputPane.GetForCurrentView()?.TryShow();
        }
    }
}
