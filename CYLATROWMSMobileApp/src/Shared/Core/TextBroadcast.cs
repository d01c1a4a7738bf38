namespace CYLATRO.MobileApp.Shared.Core
{
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core.Localization;

    public enum TextBroadcastType
    {
        Info,
        Success,
        Error
    }

    /// <summary>
    /// Shows a text to the user (the platform's toast).
    /// </summary>
    public interface ITextBroadcaster
    {
        void BroadcastText(TextBroadcastType type, string text);
    }

    public interface ITextBroadcastService
    {
        void Broadcast(TextBroadcastType type, string text, params object[] args);
    }

    /// <summary>
    /// Localizes the text (a text that is no key stays as it is), joins the given arguments to it
    /// and hands it to the platform's broadcaster.
    /// </summary>
    public class TextBroadcastService : ITextBroadcastService
    {
        private readonly ITextBroadcaster _textBroadcaster;
        private readonly ILocalizationProvider _localizationProvider;

        public TextBroadcastService(ITextBroadcaster textBroadcaster, ILocalizationProvider localizationProvider)
        {
            _textBroadcaster = textBroadcaster;
            _localizationProvider = localizationProvider;
        }

        public void Broadcast(TextBroadcastType type, string text, params object[] args)
        {
            var parts = new[] { _localizationProvider.Localize(text) }.Concat(args?.Where(a => a != null) ?? new object[0]);
            _textBroadcaster.BroadcastText(type, string.Join(string.Empty, parts).Trim());
        }
    }
}
