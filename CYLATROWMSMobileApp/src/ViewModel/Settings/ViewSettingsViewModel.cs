/*
 * Binds a settings screen to the inherited SettingsData: picker lists whose selected items read
 * and write sort and identifier settings, an identifier list whose order is stored as sort
 * numbers, and quick buttons shown as view models. Quick buttons are rebuilt from
 * SettingsData.QuickButtons whenever that collection changes, but only between OnAppearing and
 * OnDisappearing, which add and remove the handlers. Reordering by drag runs in three steps:
 * DragStarting records the dragged item, each DragOver moves it within QuickButtonItems, and
 * DropCompleted writes the resulting order back to the settings.
 */
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Model;
using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
using CYLATRO.WMS.MobileApp.Domain;
using CYLATRO.WMS.MobileApp.Model;
using CYLATRO.WMS.MobileApp.Model.Artikel;
using CYLATRO.WMS.MobileApp.Model.Picklisten;
using CYLATRO.WMS.MobileApp.ViewModel.Base;
using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;
using CYLATRO.WMS.MobileApp.ViewModel.Components;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace CYLATRO.WMS.MobileApp.ViewModel.Settings;

public class ViewSettingsViewModel : PageViewModel
{
    private readonly ISettingsDomain _domain;

    public ViewSettingsViewModel(IPageViewModelParams parameters, IApplicationInfo applicationInfo, ISettingsDomain domain)
        : base(parameters)
    {
        _domain = domain ?? throw new ArgumentNullException(nameof(domain));

        // Localization
        Title = LocalizationProvider.Localize("ViewSettings_Title");
        NachschubSortTitle = LocalizationProvider.Localize("ViewSettings_NachschubSort_Title");
        NachschubSortDescription = LocalizationProvider.Localize("ViewSettings_NachschubSort_Description");
        NachschubSortDirectionDescription = LocalizationProvider.Localize("ViewSettings_NachschubSortDirection_Description");
        NachschubPlatzSortDescription = LocalizationProvider.Localize("ViewSettings_NachschubPlatzSort_Description");
        NachschubMhdHandlingDescription = LocalizationProvider.Localize("ViewSettings_NachschubMhdHandling_Description");
        IdentifierPickTitle = LocalizationProvider.Localize("ViewSettings_IdentifierPick_Title");
        IdentifierPickDescription = LocalizationProvider.Localize("ViewSettings_IdentifierPick_Description");
        IdentifierHandlingTitle = LocalizationProvider.Localize("ViewSettings_IdentifierHandling_Title");
        IdentifierHandlingDescription = LocalizationProvider.Localize("ViewSettings_IdentifierHandling_Description");
        IdentifierRangeDescription = LocalizationProvider.Localize("ViewSettings_IdentifierRange_Description");
        HerstellerLogoTitle = LocalizationProvider.Localize("ViewSettings_HerstellerLogo_Title");
        HerstellerLogoDescription = LocalizationProvider.Localize("ViewSettings_HerstellerLogo_Description");
        HerstellerLogoSizeDescription = LocalizationProvider.Localize("ViewSettings_HerstellerLogoSize_Description");
        HerstellerLogoOpacityDescription = LocalizationProvider.Localize("ViewSettings_HerstellerLogoOpacity_Description");
        PickSortTitle = LocalizationProvider.Localize("ViewSettings_PickSort_Title");
        PickSortDescription = LocalizationProvider.Localize("ViewSettings_PickSort_Description");
        QuickButtonTitle = LocalizationProvider.Localize("ViewSettings_QuickButton_Title");
        QuickButtonDescription = LocalizationProvider.Localize("ViewSettings_QuickButton_Description");
        SearchBoxTitle = LocalizationProvider.Localize("ViewSettings_SearchBox_Title");
        SearchBoxDescription = LocalizationProvider.Localize("ViewSettings_SearchBox_Description");

        // The option lists are built once here; the identifier list takes its order and numbering
        // from the settings as they stand at construction.
        NachschubSortItems = GetAllEnumViewModels<NachschubSortierung, INachschubSortierungFormatter>();
        NachschubSortDirectionItems = GetAllEnumViewModels<SortDirection, ISortDirectionFormatter>();
        PickSortItems = GetAllEnumViewModels<PicklisteSortierung, IPicklistenSortierungFormatter>();
        QuickButtonItems = new ObservableRangeCollection<QuickButtonViewModel>();
        IdentifierItemsViewModelList = GetAllArtikelSpeicherEnumViewModels();
        IdentifierHandlingItems = GetAllEnumViewModels<IdentifierHandling, IIdentifierHandlingFormatter>();
        // The comparison is an exact, case-sensitive string match, so any other platform string
        // hides the search box switch.
        SearchBoxSwitchVisible = applicationInfo.GetPlatform() == "Android";
        // Whether this command can run comes from AddQuickButtonEnabled, which is only
        // re-evaluated when AddQuickButtons calls OnCanExecuteChanged.
        AddQuickButtonCommand = CreateCommand(domain.AddQuickButton, AddQuickButtonEnabled);
        EditQuickButtonItem = CreateCommand((o) =>
        {
            // The command parameter is the bound row's view model, and its QuickButton model is
            // what gets handed to the domain for editing.
            domain.EditQuickButton((o as QuickButtonViewModel)?.QuickButton!);
        });
        DragStartingCommand = CreateCommand(DragStarting);
        DragOverCommand = CreateCommand(DragOver);
        DropCommand = CreateCommand(DropCompleted);
    }

    #region commands

    public RelayCommand AddQuickButtonCommand { get; }

    #endregion

    #region Localizations


    public string NachschubSortDescription { get; }
    public string NachschubSortTitle { get; }
    public string NachschubSortDirectionDescription { get; }
    public string NachschubPlatzSortDescription { get; }
    public string NachschubMhdHandlingDescription { get; }
    public string IdentifierPickTitle { get; }
    public string IdentifierPickDescription { get; }
    public string IdentifierHandlingTitle { get; }
    public string HerstellerLogoDescription { get; }
    public string HerstellerLogoTitle { get; }
    public string HerstellerLogoSizeDescription { get; }
    public string HerstellerLogoOpacityDescription { get; }
    public string IdentifierHandlingDescription { get; }
    public string IdentifierRangeDescription { get; }
    public string PickSortDescription { get; }
    public string PickSortTitle { get; }
    public string QuickButtonTitle { get; }
    public string QuickButtonDescription { get; }
    public string SearchBoxTitle { get; }
    public string SearchBoxDescription { get; }
    public bool SearchBoxSwitchVisible { get; }
    #endregion

    /// <summary>
    /// Writing the count also renumbers the list, so with four identifiers and a value of 2 the
    /// displayed indices become 1, 2, 0, 0.
    /// </summary>
    public int NumberOfIdentifiers
    {
        get => SettingsData.NumberOfIdentifiers;
        set
        {
            SettingsData.NumberOfIdentifiers = value;
            IdentifiersIndexChanged();
        }
    }
    public ObservableRangeCollection<EnumViewModel<NachschubSortierung, INachschubSortierungFormatter>> NachschubSortItems { get; }

    public ObservableRangeCollection<EnumViewModel<SortDirection, ISortDirectionFormatter>> NachschubSortDirectionItems { get; }

    public ObservableRangeCollection<EnumViewModel<PicklisteSortierung, IPicklistenSortierungFormatter>> PickSortItems { get; }

    public ObservableRangeCollection<QuickButtonViewModel> QuickButtonItems { get; }

    public ObservableRangeCollection<ArtikelSpeicherTypeViewModel> IdentifierItemsViewModelList { get; }

    public ObservableRangeCollection<EnumViewModel<IdentifierHandling, IIdentifierHandlingFormatter>> IdentifierHandlingItems { get; }

    public EnumViewModel<NachschubSortierung, INachschubSortierungFormatter> SelectedNachschubSortItem
    {
        // The stored setting must match one of the listed enum values, because First throws
        // InvalidOperationException when nothing matches.
        get => NachschubSortItems.First(s => s.EnumValue == SettingsData.NachschubSortierung);
        set
        {
            // A null selection is ignored and leaves the stored setting unchanged.
            if (value != null)
            {
                SettingsData.NachschubSortierung = value.EnumValue;
            }
        }
    }

    public EnumViewModel<SortDirection, ISortDirectionFormatter> SelectedNachschubSortDirectionItem
    {
        get => NachschubSortDirectionItems.First(s => s.EnumValue == SettingsData.NachschubSortierungReihenfolge);
        set
        {
            if (value != null)
            {
                SettingsData.NachschubSortierungReihenfolge = value.EnumValue;
            }
        }
    }

    public EnumViewModel<IdentifierHandling, IIdentifierHandlingFormatter> SelectedIdentifierHandlingItem
    {
        get => IdentifierHandlingItems.First(s => s.EnumValue == SettingsData.IdentifierHandling);
        set
        {
            if (value != null)
            {
                SettingsData.IdentifierHandling = value.EnumValue;
                OnPropertyChanged();
            }
        }
    }

    public EnumViewModel<PicklisteSortierung, IPicklistenSortierungFormatter> PickSortItem
    {
        get => PickSortItems.First(s => s.EnumValue == SettingsData.PicklistenSortierung);
        set
        {
            if (value != null)
            {
                SettingsData.PicklistenSortierung = value.EnumValue;
            }
        }
    }

    public RelayCommand EditQuickButtonItem { get; }

    public RelayCommand DragStartingCommand { get; }

    public RelayCommand DragOverCommand { get; }

    public RelayCommand DropCommand { get; }

    /// <summary>
    /// Holds the drag source from DragStarting until the next drag starts; DragOver depends on it
    /// being set.
    /// </summary>
    private QuickButtonViewModel? ItemBeingDragged { get; set; }


    protected override void OnAppearing(bool isPushed)
    {
        base.OnAppearing(isPushed);

        // Rebuilds before subscribing, so quick buttons changed while the page was hidden are
        // shown when it appears.
        AddQuickButtons();

        // These subscriptions are removed again in OnDisappearing, so a hidden page stops
        // rebuilding and renumbering.
        SettingsData.QuickButtons.CollectionChanged += QuickButtons_OnCollectionChanged;
        IdentifierItemsViewModelList.CollectionChanged += IdentifierItemsViewModelList_OnCollectionChanged;
    }

    protected override void OnDisappearing(bool isPopped)
    {
        base.OnDisappearing(isPopped);

        SettingsData.QuickButtons.CollectionChanged -= QuickButtons_OnCollectionChanged;
        IdentifierItemsViewModelList.CollectionChanged -= IdentifierItemsViewModelList_OnCollectionChanged;
    }

    /// <summary>
    /// Any kind of change to the settings collection rebuilds the whole list rather than applying
    /// the single change.
    /// </summary>
    private void QuickButtons_OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        AddQuickButtons();
    }

    private void AddQuickButtons()
    {
        // Each stored QuickButton gets a fresh sub view model, so view models from the earlier
        // list are not reused.
        QuickButtonItems.ReplaceRange(SettingsData.QuickButtons.Select(CreateSubViewModel<QuickButtonViewModel>), true);
        // The button count may have changed, so the add limit is checked again.
        AddQuickButtonCommand.OnCanExecuteChanged();
    }

    private void IdentifierItemsViewModelList_OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Only additions trigger renumbering; any other change action to the list leaves the
        // stored sort numbers as they were.
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
            IdentifiersIndexChanged();
        }
    }

    /// <summary>
    /// Items come sorted from the settings, and only the first NumberOfIdentifiers receive a
    /// 1-based SpeicherIndex: with three types and a count of 2, the indices are 1, 2 and the
    /// default for the third.
    /// </summary>
    private ObservableRangeCollection<ArtikelSpeicherTypeViewModel> GetAllArtikelSpeicherEnumViewModels()
    {
        ObservableRangeCollection<ArtikelSpeicherTypeViewModel> artikelSpeicherTypeViewModels = new();

        int numberOfIdentifiers = NumberOfIdentifiers;
        IList<ArtikelSpeicherType> allArtikelSpeicherTypes = SettingsData.GetAllPickHandleSorted();


        for (int i = 0; i < allArtikelSpeicherTypes.Count; i++)
        {
            var artikelSpeicherType = allArtikelSpeicherTypes[i];
            var artikelSpeicherTypeViewModel = CreateSubViewModel<ArtikelSpeicherTypeViewModel>(artikelSpeicherType);
            if (i < numberOfIdentifiers)
            {
                artikelSpeicherTypeViewModel.SpeicherIndex = i + 1;
            }

            artikelSpeicherTypeViewModels.Add(artikelSpeicherTypeViewModel);
        }

        return artikelSpeicherTypeViewModels;
    }

    /// <summary>
    /// The list position becomes the stored sort number, starting at 0, while the displayed index
    /// is 1-based for positions below the count and 0 beyond it; for four items and a count of 2,
    /// the sort numbers are 0 to 3 and the indices 1, 2, 0, 0.
    /// </summary>
    private void IdentifiersIndexChanged()
    {
        int numberOfIdentifiers = NumberOfIdentifiers;
        for (int i = 0; i < IdentifierItemsViewModelList.Count; i++)
        {
            ArtikelSpeicherTypeViewModel artikelSpeicherTypeViewModel = IdentifierItemsViewModelList[i];
            SettingsData.SetPickHandleSortNumber(artikelSpeicherTypeViewModel.EnumValue, i);
            artikelSpeicherTypeViewModel.SpeicherIndex = i < numberOfIdentifiers ? i + 1 : 0;
        }
    }

    private bool AddQuickButtonEnabled()
    {
        // The limit is one less than the number of QuickButtonPickProzess values, so an enum with
        // five values allows four buttons and disables adding once the count reaches four.
        return QuickButtonItems.Count < Enum.GetValues(typeof(QuickButtonPickProzess)).Length - 1;
    }

    private void DragStarting(object? o)
    {
        ItemBeingDragged = o as QuickButtonViewModel;
    }
    
    private void DragOver(object? o)
    {
        // Targets that are not quick button view models are ignored.
        if (o is QuickButtonViewModel dragTarget)
        {
            // Prevent move if item being dragged is over
            // itself so it doesn't leave the view
            if (dragTarget.QuickButton.Equals(ItemBeingDragged!.QuickButton))
            {
                return;
            }

            // Move takes the dragged item out of its position and inserts it at the target's
            // position, shifting the items in between: dragging A over C in [A, B, C] calls
            // Move(0, 2) and gives [B, C, A].
            int oldIndex = QuickButtonItems.IndexOf(ItemBeingDragged);
            int newIndex = QuickButtonItems.IndexOf(dragTarget);
            QuickButtonItems.Move(oldIndex, newIndex);
        }
    }

    private void DropCompleted()
    {
        // Dragging only reorders the view models, and the new order is saved to the settings once,
        // when the drop completes.
        SettingsData.SaveQuickButtons(QuickButtonItems.Select(vm => vm.QuickButton));
    }
}
