/*
 * Builds the app's Xamarin.Forms pages in code. Each page passes its view model to ViewModelPage,
 * which makes it the BindingContext, binds the page title and stacks every added view in one
 * scrolling column. The Add helpers take property paths, not values, so each control reads from
 * the view model, and input controls also write back to it. The order of the Add calls in a
 * constructor is the order on screen. List rows come from DataTemplates whose paths resolve
 * against each list item. FuncConverter turns a lambda into the one-way converter used for a row's
 * colour and picture.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin.Pages
{
    using CYLATRO.WMS.MobileApp.ViewModel.Artikelzustand;
    using CYLATRO.WMS.MobileApp.ViewModel.AutoStore;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Components;
    using CYLATRO.WMS.MobileApp.ViewModel.SammelUmlagerung;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using global::Xamarin.Forms;

    /// <summary>
    /// A page bound to its view model, its views one below the other.
    /// </summary>
    public abstract class ViewModelPage : ContentPage
    {
        /// <summary>
        /// Add puts every view into this stack, and the constructor makes the stack the content of
        /// a ScrollView, so a page longer than the screen can scroll.
        /// </summary>
        private readonly StackLayout _layout = new StackLayout();

        protected ViewModelPage(PageViewModel viewModel)
        {
            // Child views inherit the page's BindingContext, so every path passed to the helpers
            // below is relative to this view model, including the title path bound on the next
            // line.
            BindingContext = viewModel;
            this.SetBinding(TitleProperty, nameof(PageViewModel.Title));
            Content = new ScrollView { Content = _layout };
        }

        /// <summary>
        /// The label shows whatever the property holds and follows its change notifications,
        /// because Bound defaults to a one-way binding.
        /// </summary>
        protected void AddLabel(string textPath) => Add(Bound(new Label(), Label.TextProperty, textPath));

        /// <summary>
        /// The text binds one way and the command binds to an ICommand property of the view model.
        /// Forms disables the button while that command's CanExecute returns false.
        /// </summary>
        protected void AddButton(string textPath, string commandPath)
        {
            var button = Bound(new Button(), Button.TextProperty, textPath);
            button.SetBinding(Button.CommandProperty, commandPath);
            Add(button);
        }

        /// <summary>
        /// A settings entry: a button with the entry's title and, below it, its description.
        /// </summary>
        protected void AddEntry(string titlePath, string descriptionPath, string commandPath)
        {
            AddButton(titlePath, commandPath);
            // A null descriptionPath leaves a bare button with no label. Every call in this file
            // passes a path.
            if (descriptionPath != null)
            {
                AddLabel(descriptionPath);
            }
        }

        /// <summary>
        /// The title binds one way and the items to the list on offer. The selection binds two way,
        /// so picking an item sets the view model property, and setting that property moves the
        /// picker.
        /// </summary>
        protected void AddPicker(string titlePath, string itemsPath, string selectedPath)
        {
            var picker = Bound(new Picker(), Picker.TitleProperty, titlePath);
            picker.SetBinding(Picker.ItemsSourceProperty, itemsPath);
            picker.SetBinding(Picker.SelectedItemProperty, selectedPath, BindingMode.TwoWay);
            Add(picker);
        }

        /// <summary>
        /// Two way, so toggling the switch writes the flag back to the view model.
        /// </summary>
        protected void AddSwitch(string isToggledPath)
        {
            Add(Bound(new Switch(), Switch.IsToggledProperty, isToggledPath, BindingMode.TwoWay));
        }

        /// <summary>
        /// The placeholder binds one way. The text binds two way, so typed text reaches the view
        /// model as it changes.
        /// </summary>
        protected void AddEntryField(string placeholderPath, string textPath)
        {
            var entry = Bound(new Entry(), Entry.PlaceholderProperty, placeholderPath);
            entry.SetBinding(Entry.TextProperty, textPath, BindingMode.TwoWay);
            Add(entry);
        }

        /// <summary>
        /// Views appear top to bottom in the order they are added.
        /// </summary>
        protected void Add(View view) => _layout.Children.Add(view);

        /// <summary>
        /// Sets one binding and returns the same view, so a control can be created, bound and
        /// handed on in one expression. Callers pass TwoWay only for inputs.
        /// </summary>
        protected static T Bound<T>(T view, BindableProperty property, string path, BindingMode mode = BindingMode.OneWay)
            where T : BindableObject
        {
            view.SetBinding(property, path, mode);
            return view;
        }
    }

    public class StartPage : ViewModelPage
    {
        public StartPage(StartViewModel viewModel)
            : base(viewModel)
        {
            // The nameof paths are checked by the compiler, so renaming one of these view model
            // properties breaks the build rather than the binding.
            AddButton(nameof(StartViewModel.SettingsTitle), nameof(StartViewModel.SettingsCommand));
            AddButton(nameof(StartViewModel.LoginTitle), nameof(StartViewModel.LoginCommand));
            AddButton(nameof(StartViewModel.LogoutTitle), nameof(StartViewModel.LogoutCommand));
            AddButton(nameof(StartViewModel.AutoStoreTitle), nameof(StartViewModel.AutoStoreCommand));
            AddButton(nameof(StartViewModel.SammelUmlagerungTitle), nameof(StartViewModel.SammelUmlagerungCommand));
            AddButton(nameof(StartViewModel.ArtikelZustandTitle), nameof(StartViewModel.ArtikelZustandCommand));
        }
    }

    public class SelectArtikelForUmlagerungsPlatzPage : ViewModelPage
    {
        public SelectArtikelForUmlagerungsPlatzPage(SelectArtikelForUmlagerungsPlatzViewModel viewModel)
            : base(viewModel)
        {
            AddLabel(nameof(SelectArtikelForUmlagerungsPlatzViewModel.Instruction));
            // The placeholder reuses the submit button's text. The input binds through the string
            // path ArtikelEingabe.Input, which the compiler does not check. A wrong path does not
            // throw; the field just stays unbound.
            AddEntryField(nameof(SelectArtikelForUmlagerungsPlatzViewModel.SubmitArtikelButtonText), "ArtikelEingabe.Input");
            AddButton(nameof(SelectArtikelForUmlagerungsPlatzViewModel.SubmitArtikelButtonText), nameof(SelectArtikelForUmlagerungsPlatzViewModel.SubmitArtikelCommand));
            AddLabel("ArtikelAufPlatzListViewModel.Title");
            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    // Inside the template, Title and Details resolve against each row's item, not
                    // the page's view model.
                    var cell = Bound(new TextCell(), TextCell.TextProperty, "Title");
                    cell.SetBinding(TextCell.DetailProperty, "Details");
                    return cell;
                })
            };
            // Rows come from the nested list view model's Items. The selection binds two way into
            // SelectedArtikel, so tapping a row sets it.
            list.SetBinding(ListView.ItemsSourceProperty, "ArtikelAufPlatzListViewModel.Items");
            list.SetBinding(ListView.SelectedItemProperty, nameof(SelectArtikelForUmlagerungsPlatzViewModel.SelectedArtikel), BindingMode.TwoWay);
            Add(list);
            AddButton(nameof(SelectArtikelForUmlagerungsPlatzViewModel.KompletterPlatzButtonText), nameof(SelectArtikelForUmlagerungsPlatzViewModel.KompletterPlatzCommand));
            AddButton(nameof(SelectArtikelForUmlagerungsPlatzViewModel.OpenDruckVorlagenButtonText), nameof(SelectArtikelForUmlagerungsPlatzViewModel.OpenDruckVorlagenCommand));
        }
    }

    /// <summary>
    /// The rows of the articles with condition: name, then condition, return detail and details, in
    /// the condition's colour; a header row shows the article's preview picture.
    /// </summary>
    public class ArtikelWithZustandAufWarenLagerPlatzPage : ViewModelPage
    {
        public ArtikelWithZustandAufWarenLagerPlatzPage(ArtikelWithZustandAufWarenLagerPlatzViewModel viewModel)
            : base(viewModel)
        {
            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    // ImageCell derives from TextCell, so the TextCell text, detail and colour
                    // properties apply here alongside the image.
                    var cell = Bound(new ImageCell(), TextCell.TextProperty, "Title");
                    // The detail line joins three item properties with spaces. For example,
                    // "Damaged", "R1" and "x2" give "Damaged R1 x2".
                    cell.SetBinding(TextCell.DetailProperty, new MultiBinding
                    {
                        Bindings = { new Binding("ZustandDetail"), new Binding("RetoureDetail"), new Binding("Details") },
                        StringFormat = "{0} {1} {2}",
                    });
                    // Color holds a hex string. Null gives the platform's default colour;
                    // otherwise FromHex parses it, so "#FF0000" gives red. A value that is not a
                    // string fails the cast.
                    cell.SetBinding(TextCell.TextColorProperty, "Color", converter: new FuncConverter(color => color == null ? Color.Default : Color.FromHex((string)color)));
                    // Only a Model.Image.Image value gives a picture. Its Data bytes are wrapped
                    // in a new MemoryStream each time Forms asks for the stream. Null or any other
                    // value gives no image.
                    cell.SetBinding(ImageCell.ImageSourceProperty, "DefinedModel.Artikel.Bild", converter: new FuncConverter(bild =>
                        bild is Model.Image.Image image ? ImageSource.FromStream(() => new System.IO.MemoryStream(image.Data)) : null));
                    return cell;
                })
            };
            // This list has no SelectedItem binding, unlike the other list pages here.
            list.SetBinding(ListView.ItemsSourceProperty, "ArtikelList.Items");
            Add(list);
        }
    }

    /// <summary>
    /// A one-way binding converter from a function.
    /// </summary>
    public class FuncConverter : IValueConverter
    {
        /// <summary>
        /// Only the source value reaches the function. Target type, parameter and culture are
        /// ignored.
        /// </summary>
        private readonly System.Func<object, object> _convert;

        public FuncConverter(System.Func<object, object> convert)
        {
            _convert = convert;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => _convert(value);

        /// <summary>
        /// Throws when a binding tries to write back, so this converter suits one-way bindings
        /// only.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new System.NotSupportedException();
    }

    public class AutoStoreStatePage : ViewModelPage
    {
        public AutoStoreStatePage(AutoStoreStateViewModel viewModel)
            : base(viewModel)
        {
            // The labels come in title and value pairs: port, port mode, bin and bin mode.
            AddLabel(nameof(AutoStoreStateViewModel.PortTitle));
            AddLabel(nameof(AutoStoreStateViewModel.PortValue));
            AddLabel(nameof(AutoStoreStateViewModel.PortModeTitle));
            AddLabel(nameof(AutoStoreStateViewModel.PortModeValue));
            AddLabel(nameof(AutoStoreStateViewModel.BinTitle));
            AddLabel(nameof(AutoStoreStateViewModel.BinValue));
            AddLabel(nameof(AutoStoreStateViewModel.BinModeTitle));
            AddLabel(nameof(AutoStoreStateViewModel.BinModeValue));
            AddLabel(nameof(AutoStoreStateViewModel.RememberPortTitle));
            // The switch binds through the view model's SettingsData with a string path, so
            // toggling writes RememberAutoStorePort straight into that settings object.
            AddSwitch("SettingsData.RememberAutoStorePort");
            AddButton(nameof(AutoStoreStateViewModel.UpdateStateButtonText), nameof(AutoStoreStateViewModel.UpdateStateCommand));
            AddButton(nameof(AutoStoreStateViewModel.ChangePortButtonText), nameof(AutoStoreStateViewModel.ChangePortCommand));
            AddButton(nameof(AutoStoreStateViewModel.RequestBinButtonText), nameof(AutoStoreStateViewModel.RequestBinCommand));
            AddButton(nameof(AutoStoreStateViewModel.CloseBinButtonText), nameof(AutoStoreStateViewModel.CloseBinCommand));
            AddButton(nameof(AutoStoreStateViewModel.EvaluateAndCloseBinButtonText), nameof(AutoStoreStateViewModel.EvaluateAndCloseBinCommand));
            AddButton(nameof(AutoStoreStateViewModel.OpenDruckVorlagenForBinButtonText), nameof(AutoStoreStateViewModel.OpenDruckVorlagenForBinCommand));
            AddButton(nameof(AutoStoreStateViewModel.CancelButtonTitle), nameof(AutoStoreStateViewModel.CancelCommand));
        }
    }

    public class ContentCapacityChoicePage : ViewModelPage
    {
        public ContentCapacityChoicePage(ContentCapacityChoiceViewModel viewModel)
            : base(viewModel)
        {
            AddLabel(nameof(ContentCapacityChoiceViewModel.Instruction));
            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() => Bound(new TextCell(), TextCell.TextProperty, nameof(ContentCapacityViewModel.Title))),
            };
            list.SetBinding(ListView.ItemsSourceProperty, nameof(ContentCapacityChoiceViewModel.ContentCapacitys));
            // Two way, so tapping a row sets SelectedContentCapacity in the view model.
            list.SetBinding(ListView.SelectedItemProperty, nameof(ContentCapacityChoiceViewModel.SelectedContentCapacity), BindingMode.TwoWay);
            Add(list);
            // The input's placeholder and the submit button share InputTitle as their text.
            AddEntryField(nameof(ContentCapacityChoiceViewModel.InputTitle), nameof(ContentCapacityChoiceViewModel.Input));
            AddButton(nameof(ContentCapacityChoiceViewModel.InputTitle), nameof(ContentCapacityChoiceViewModel.SubmitCommand));
            AddButton(nameof(ContentCapacityChoiceViewModel.CancelButtonTitle), nameof(ContentCapacityChoiceViewModel.CancelCommand));
        }
    }

    public class SettingsPage : ViewModelPage
    {
        public SettingsPage(SettingsViewModel viewModel)
            : base(viewModel)
        {
            // The three group labels divide the entries into settings, diagnostics and legal
            // sections.
            AddLabel(nameof(SettingsViewModel.SettingsGroupTitle));
            AddEntry(nameof(SettingsViewModel.ServerTitle), nameof(SettingsViewModel.ServerDescription), nameof(SettingsViewModel.ServerCommand));
            AddEntry(nameof(SettingsViewModel.BluetoothTitle), nameof(SettingsViewModel.BluetoothDescription), nameof(SettingsViewModel.BluetoothCommand));
            AddEntry(nameof(SettingsViewModel.SoundsTitle), nameof(SettingsViewModel.SoundsDescription), nameof(SettingsViewModel.SoundsCommand));
            AddEntry(nameof(SettingsViewModel.InputTitle), nameof(SettingsViewModel.InputDescription), nameof(SettingsViewModel.InputCommand));
            AddEntry(nameof(SettingsViewModel.ViewTitle), nameof(SettingsViewModel.ViewDescription), nameof(SettingsViewModel.ViewCommand));
            AddEntry(nameof(SettingsViewModel.DashboardTitle), nameof(SettingsViewModel.DashboardDescription), nameof(SettingsViewModel.DashboardCommand));
            AddEntry(nameof(SettingsViewModel.TransferTitle), nameof(SettingsViewModel.TransferDescription), nameof(SettingsViewModel.TransferCommand));
            AddLabel(nameof(SettingsViewModel.DiagnosticsGroupTitle));
            AddEntry(nameof(SettingsViewModel.FeedbackTitle), nameof(SettingsViewModel.FeedbackDescription), nameof(SettingsViewModel.FeedbackCommand));
            AddEntry(nameof(SettingsViewModel.LogTitle), nameof(SettingsViewModel.LogDescription), nameof(SettingsViewModel.LogCommand));
            AddPicker(nameof(SettingsViewModel.BugReportSendModeTitle), nameof(SettingsViewModel.BugReportSendModes), nameof(SettingsViewModel.SelectedBugReportSendMode));
            AddLabel(nameof(SettingsViewModel.BugReportSendModeDescription));
            // The version entry passes VersionValue as its description, so the version number
            // shows below the button.
            AddEntry(nameof(SettingsViewModel.VersionTitle), nameof(SettingsViewModel.VersionValue), nameof(SettingsViewModel.VersionCommand));
            AddEntry(nameof(SettingsViewModel.DeviceIdTitle), nameof(SettingsViewModel.DeviceIdDescription), nameof(SettingsViewModel.DeviceIdCommand));
            AddLabel(nameof(SettingsViewModel.LegalGroupTitle));
            AddEntry(nameof(SettingsViewModel.PrivacyNoticeTitle), nameof(SettingsViewModel.PrivacyNoticeDescription), nameof(SettingsViewModel.OpenPrivacyNoticeCommand));
            AddEntry(nameof(SettingsViewModel.ThirdPartyLicensesTitle), nameof(SettingsViewModel.ThirdPartyLicensesDescription), nameof(SettingsViewModel.ThirdPartyLicensesCommand));
        }
    }

    public class MobileServerListPage : ViewModelPage
    {
        public MobileServerListPage(MobileServerListViewModel viewModel)
            : base(viewModel)
        {
            var list = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, nameof(MobileServerViewModel.Title));
                    cell.SetBinding(TextCell.DetailProperty, nameof(MobileServerViewModel.Details));
                    // The template lambda captures the page's view model, so the delete action's
                    // command and text come from the list view model, not from the row. The "."
                    // binding on the next line passes the row's own server item as the command
                    // parameter.
                    var delete = new MenuItem { Command = viewModel.DeleteCommand, Text = viewModel.DeleteTitle };
                    delete.SetBinding(MenuItem.CommandParameterProperty, ".");
                    cell.ContextActions.Add(delete);
                    return cell;
                })
            };
            list.SetBinding(ListView.ItemsSourceProperty, nameof(MobileServerListViewModel.MobileServers));
            list.SetBinding(ListView.SelectedItemProperty, nameof(MobileServerListViewModel.SelectedMobileServerInList), BindingMode.TwoWay);
            Add(list);
            AddButton(nameof(MobileServerListViewModel.AddButtonText), nameof(MobileServerListViewModel.AddCommand));
            AddLabel(nameof(MobileServerListViewModel.ConnectionTimeoutTitle));
            AddLabel(nameof(MobileServerListViewModel.ConnectionTimeoutDescription));
            // Forms keeps a stepper's Value between Minimum and Maximum, and the default Maximum
            // is 100. Maximum is set to 600 first, so a bound timeout or minimum above 100 is not
            // clamped or rejected. Minimum is bound from the view model rather than fixed.
            var stepper = Bound(new Stepper { Maximum = 600 }, Stepper.ValueProperty, nameof(MobileServerListViewModel.ConnectionTimeoutInSeconds), BindingMode.TwoWay);
            stepper.SetBinding(Stepper.MinimumProperty, nameof(MobileServerListViewModel.MinConnectionTimeoutInSeconds));
            Add(stepper);
            // Shows the seconds value one way, so it follows the stepper.
            AddLabel(nameof(MobileServerListViewModel.ConnectionTimeoutInSeconds));
        }
    }

    public class ViewSettingsPage : ViewModelPage
    {
        public ViewSettingsPage(ViewSettingsViewModel viewModel)
            : base(viewModel)
        {
            AddLabel(nameof(ViewSettingsViewModel.NachschubSortTitle));
            // Each picker takes its title from the matching Description property.
            AddPicker(nameof(ViewSettingsViewModel.NachschubSortDescription), nameof(ViewSettingsViewModel.NachschubSortItems), nameof(ViewSettingsViewModel.SelectedNachschubSortItem));
            AddPicker(nameof(ViewSettingsViewModel.NachschubSortDirectionDescription), nameof(ViewSettingsViewModel.NachschubSortDirectionItems), nameof(ViewSettingsViewModel.SelectedNachschubSortDirectionItem));
            AddLabel(nameof(ViewSettingsViewModel.PickSortTitle));
            // The selection path here is PickSortItem, unlike the Selected… names of the other
            // pickers.
            AddPicker(nameof(ViewSettingsViewModel.PickSortDescription), nameof(ViewSettingsViewModel.PickSortItems), nameof(ViewSettingsViewModel.PickSortItem));
            AddLabel(nameof(ViewSettingsViewModel.IdentifierHandlingTitle));
            AddPicker(nameof(ViewSettingsViewModel.IdentifierHandlingDescription), nameof(ViewSettingsViewModel.IdentifierHandlingItems), nameof(ViewSettingsViewModel.SelectedIdentifierHandlingItem));
            AddLabel(nameof(ViewSettingsViewModel.IdentifierPickTitle));
            AddLabel(nameof(ViewSettingsViewModel.IdentifierRangeDescription));
            // The identifier count is typed into this field, and its text binds two way to
            // NumberOfIdentifiers.
            AddEntryField(nameof(ViewSettingsViewModel.IdentifierPickDescription), nameof(ViewSettingsViewModel.NumberOfIdentifiers));
            var identifiers = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new TextCell();
                    cell.SetBinding(TextCell.TextProperty, nameof(ArtikelSpeicherTypeViewModel.Title));
                    // The detail line shows each item's SpeicherIndex.
                    cell.SetBinding(TextCell.DetailProperty, nameof(ArtikelSpeicherTypeViewModel.SpeicherIndex));
                    return cell;
                })
            };
            // The identifier list has no selection binding; it only lists the items.
            identifiers.SetBinding(ListView.ItemsSourceProperty, nameof(ViewSettingsViewModel.IdentifierItemsViewModelList));
            Add(identifiers);
            AddLabel(nameof(ViewSettingsViewModel.QuickButtonTitle));
            AddLabel(nameof(ViewSettingsViewModel.QuickButtonDescription));
            // One button per quick button: a tap edits it, dragging it over another moves it there,
            // the drop saves the order.
            var quickButtons = new StackLayout();
            // BindableLayout makes the stack create one child from the template per item. It
            // follows the collection's changes when the collection sends change notifications.
            quickButtons.SetBinding(BindableLayout.ItemsSourceProperty, nameof(ViewSettingsViewModel.QuickButtonItems));
            BindableLayout.SetItemTemplate(quickButtons, new DataTemplate(() =>
            {
                // The command comes from the captured page view model. The "." parameter passes
                // the tapped quick button item, so one command serves every button.
                var button = Bound(new Button { Command = viewModel.EditQuickButtonItem }, Button.TextProperty, nameof(QuickButtonViewModel.Title));
                button.SetBinding(Button.ImageSourceProperty, nameof(QuickButtonViewModel.Icon));
                button.SetBinding(Button.CommandParameterProperty, ".");
                // Drag start and drag over each receive the item under the gesture. DropCommand
                // has no parameter binding, so only the earlier two calls carry an item.
                var drag = new DragGestureRecognizer { DragStartingCommand = viewModel.DragStartingCommand };
                drag.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, ".");
                var drop = new DropGestureRecognizer { DragOverCommand = viewModel.DragOverCommand, DropCommand = viewModel.DropCommand };
                drop.SetBinding(DropGestureRecognizer.DragOverCommandParameterProperty, ".");
                button.GestureRecognizers.Add(drag);
                button.GestureRecognizers.Add(drop);
                return button;
            }));
            Add(quickButtons);
            // The add button reuses QuickButtonTitle as its text.
            AddButton(nameof(ViewSettingsViewModel.QuickButtonTitle), nameof(ViewSettingsViewModel.AddQuickButtonCommand));
        }
    }
}
