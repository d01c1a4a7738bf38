/*
 * Turns enum values into display text by building a localization key from the enum's type name and
 * the value's name, then passing that key to the localization provider. EnumFormatter<TEnum> holds
 * the whole rule. Each per-enum interface and class pair only fixes the type argument, so a
 * consumer can ask for a formatter by its own interface, for example IAutoStoreBinModeFormatter.
 * QuickButtonPickProzessFormatter is the one subclass that changes the result: when WithLineBreak
 * is set, it swaps every space in the localized text for a newline.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter
{
    using System;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;

    /// <summary>
    /// Turns an enum value into the text shown.
    /// </summary>
    public interface IEnumFormatter<in TEnum>
    {
        string FormatEnum(TEnum value);
    }

    /// <summary>
    /// Localizes the key Enum_{Type}_{Value}.
    /// </summary>
    public class EnumFormatter<TEnum> : IEnumFormatter<TEnum>
        where TEnum : Enum
    {
        public EnumFormatter(ILocalizationProvider localizationProvider)
        {
            // The provider is required at construction, so FormatEnum never has to check it; a
            // null argument fails here with ArgumentNullException.
            LocalizationProvider = localizationProvider ?? throw new ArgumentNullException(nameof(localizationProvider));
        }

        /// <summary>
        /// Visible only to subclasses; the subclasses in this file do not use it directly and go
        /// through base.FormatEnum instead.
        /// </summary>
        protected ILocalizationProvider LocalizationProvider { get; }

        public virtual string FormatEnum(TEnum value)
        {
            // The interpolation uses the value's ToString, which for a named member is its name,
            // so a member Foo of SortDirection gives the key Enum_SortDirection_Foo. A value with
            // no named member, such as a cast integer, yields its number instead.
            // typeof(TEnum).Name has no namespace, so two enums with the same simple name share
            // keys.
            return LocalizationProvider.Localize($"Enum_{typeof(TEnum).Name}_{value}");
        }
    }

    /// <summary>
    /// These interfaces add no members; they give each enum's formatter its own service type to
    /// register and inject.
    /// </summary>
    public interface IBugReportSendModeFormatter : IEnumFormatter<BugReportSendMode>
    {
    }

    public interface INachschubSortierungFormatter : IEnumFormatter<NachschubSortierung>
    {
    }

    public interface ISortDirectionFormatter : IEnumFormatter<SortDirection>
    {
    }

    public interface IPicklistenSortierungFormatter : IEnumFormatter<PicklisteSortierung>
    {
    }

    public interface IIdentifierHandlingFormatter : IEnumFormatter<IdentifierHandling>
    {
    }

    public interface IArtikelSpeicherTypeFormatter : IEnumFormatter<ArtikelSpeicherType>
    {
    }

    public interface IAutoStorePortModeFormatter : IEnumFormatter<AutoStorePortMode>
    {
    }

    public interface IAutoStoreBinModeFormatter : IEnumFormatter<AutoStoreBinMode>
    {
    }

    /// <summary>
    /// The only formatter interface with a member beyond FormatEnum. The flag lives on the
    /// formatter instance, so whoever holds that instance sets the layout for all of its calls.
    /// </summary>
    public interface IQuickButtonPickProzessFormatter : IEnumFormatter<QuickButtonPickProzess>
    {
        /// <summary>
        /// Puts each word of the text on its own line (for the narrow quick buttons).
        /// </summary>
        bool WithLineBreak { get; set; }
    }

    /// <summary>
    /// Each formatter class only passes the provider to the base, so the key rule is inherited
    /// unchanged.
    /// </summary>
    public class BugReportSendModeFormatter : EnumFormatter<BugReportSendMode>, IBugReportSendModeFormatter
    {
        public BugReportSendModeFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class NachschubSortierungFormatter : EnumFormatter<NachschubSortierung>, INachschubSortierungFormatter
    {
        public NachschubSortierungFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class SortDirectionFormatter : EnumFormatter<SortDirection>, ISortDirectionFormatter
    {
        public SortDirectionFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class PicklistenSortierungFormatter : EnumFormatter<PicklisteSortierung>, IPicklistenSortierungFormatter
    {
        public PicklistenSortierungFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class IdentifierHandlingFormatter : EnumFormatter<IdentifierHandling>, IIdentifierHandlingFormatter
    {
        public IdentifierHandlingFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class ArtikelSpeicherTypeFormatter : EnumFormatter<ArtikelSpeicherType>, IArtikelSpeicherTypeFormatter
    {
        public ArtikelSpeicherTypeFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class AutoStorePortModeFormatter : EnumFormatter<AutoStorePortMode>, IAutoStorePortModeFormatter
    {
        public AutoStorePortModeFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class AutoStoreBinModeFormatter : EnumFormatter<AutoStoreBinMode>, IAutoStoreBinModeFormatter
    {
        public AutoStoreBinModeFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }
    }

    public class QuickButtonPickProzessFormatter : EnumFormatter<QuickButtonPickProzess>, IQuickButtonPickProzessFormatter
    {
        public QuickButtonPickProzessFormatter(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

        /// <summary>
        /// False by default, which leaves the localized text as it is.
        /// </summary>
        public bool WithLineBreak { get; set; }

        public override string FormatEnum(QuickButtonPickProzess value)
        {
            // The replacement runs after localization, so it acts on the translated text: "Pick
            // all" becomes "Pick\nall". Only the plain space character is replaced; tabs and other
            // whitespace stay.
            var text = base.FormatEnum(value);
            return WithLineBreak ? text.Replace(' ', '\n') : text;
        }
    }
}
