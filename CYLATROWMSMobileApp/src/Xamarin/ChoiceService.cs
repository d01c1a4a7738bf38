/*
 * Shows a list of options as an action sheet on the page on top and reports the index of the
 * picked option to the callback.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.WMS.MobileApp.Core;
    using global::Xamarin.Forms;

    /// <summary>
    /// Shows a plain choice list (the action sheet) on the page shown on top.
    /// </summary>
    public class ChoiceService : IChoiceService
    {
        private readonly NavigationService _navigationService;

        public ChoiceService(NavigationService navigationService)
        {
            _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
        }

        public void DisplayChoice(string title, string cancel, IList<string> options, Action<int> callback)
        {
            // The page is taken before switching to the main thread, so the sheet opens on the
            // page that was on top at call time.
            var page = _navigationService.CurrentPage;
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The chosen text is looked up in options, so duplicate options report the first
                // index. Cancel or dismissal returns text that is not an option, giving -1, and
                // the callback is skipped.
                var index = options.IndexOf(await page.DisplayActionSheet(title, cancel, null, options.ToArray()));
                if (index >= 0)
                {
                    callback(index);
                }
            });
        }
    }
}
