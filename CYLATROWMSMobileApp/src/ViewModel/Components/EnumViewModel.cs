namespace CYLATRO.WMS.MobileApp.ViewModel.Components
{
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;

    /// <summary>
    /// One choice of an enum, with its text.
    /// </summary>
    public class EnumViewModel<TEnum, TFormatter> : BaseViewModel
        where TFormatter : IEnumFormatter<TEnum>
    {
        public EnumViewModel(IBaseViewModelParams parameters, TFormatter formatter, TEnum enumValue)
            : base(parameters)
        {
            EnumValue = enumValue;
            Title = formatter.FormatEnum(enumValue);
        }

        public TEnum EnumValue { get; }

        public string Title { get; }

        public override string ToString() => Title;
    }

    /// <summary>
    /// An identifier in the user's order; SpeicherIndex is its place among the used ones (0: not used).
    /// </summary>
    public class ArtikelSpeicherTypeViewModel : EnumViewModel<ArtikelSpeicherType, IArtikelSpeicherTypeFormatter>
    {
        private int _speicherIndex;

        public ArtikelSpeicherTypeViewModel(IBaseViewModelParams parameters, IArtikelSpeicherTypeFormatter formatter, ArtikelSpeicherType enumValue)
            : base(parameters, formatter, enumValue)
        {
        }

        public int SpeicherIndex
        {
            get => _speicherIndex;
            set => Set(ref _speicherIndex, value);
        }
    }
}
