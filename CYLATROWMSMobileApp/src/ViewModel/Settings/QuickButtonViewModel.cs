/*
 * Presents one pick-process quick button. The constructor formats the button's type into a label
 * with line breaks, picks an icon resource name for it and then derives Title. TitleVisible
 * combines a local flag with the button's own TextVisible flag, and Title holds the formatted
 * label only while both are true, otherwise an empty string.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Settings
{
    using CYLATRO.WMS.MobileApp.Model.Picklisten;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;

    public class QuickButtonViewModel : BaseViewModel
    {
        private readonly string _typeName;
        private string _title;
        private bool _titleVisible = true;

        public QuickButtonViewModel(IBaseViewModelParams parameters, IQuickButtonPickProzessFormatter enumFormatter,
            QuickButton quickButton)
            : base(parameters)
        {
            QuickButton = quickButton;
            // Line breaks must be switched on before FormatEnum, because _typeName is computed
            // once here and never refreshed.
            enumFormatter.WithLineBreak = true;
            _typeName = enumFormatter.FormatEnum(quickButton.Type);
            Icon = GetIcon(quickButton.Type);
            UpdateTitle();
        }

        public string Icon { get; }

        public QuickButton QuickButton { get; }

        public string Title
        {
            get => _title;
            private set => Set(ref _title, value);
        }

        public bool TitleVisible
        {
            // Both flags must be true, so setting this to true still reads false while
            // QuickButton.TextVisible is false.
            get => _titleVisible && QuickButton.TextVisible;
            set
            {
                if (Set(ref _titleVisible, value))
                {
                    UpdateTitle();
                }
            }
        }

        private void UpdateTitle()
        {
            Title = TitleVisible ? _typeName : string.Empty;
        }

        private static string GetIcon(QuickButtonPickProzess type)
        {
            switch (type)
            {
                case QuickButtonPickProzess.ArtikelInfo:
                    return "info-24px";
                case QuickButtonPickProzess.ClearStock:
                    return "DropdownMenu.stackOut-24px";
                case QuickButtonPickProzess.KeepStock:
                    return "DropdownMenu.stackStay-24px";
                case QuickButtonPickProzess.Skip:
                    return "DropdownMenu.replay-24px";
                case QuickButtonPickProzess.BoxenButton:
                    return "DropdownMenu.versandboxen";
                default:
                    // Types without a listed icon get an empty icon name.
                    return string.Empty;
            }
        }
    }
}
