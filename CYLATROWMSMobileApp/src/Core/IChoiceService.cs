namespace CYLATRO.WMS.MobileApp.Core
{
    using System;
    using System.Collections.Generic;

    public interface IChoiceService
    {
        /// <summary>
        /// Lets the user choose one of the options; the callback gets its index (not called when
        /// cancelled).
        /// </summary>
        void DisplayChoice(string title, string cancel, IList<string> options, Action<int> callback);
    }
}
