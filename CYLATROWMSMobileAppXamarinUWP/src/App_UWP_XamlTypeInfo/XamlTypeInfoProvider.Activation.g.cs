namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.App_UWP_XamlTypeInfo
{
    using System;

    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Returns the position of typeName in _typeNameTable, or -1. The tables are built on first
        /// use, so this can be called before any other setup.
        /// </summary>
        private int LookupTypeIndexByName(string typeName)
        {
            // Only the name table is checked here. The loop below reads _typeNameTable.Length, so
            // InitTypeTables must leave it non-null or that access throws NullReferenceException.
            if ((this._typeNameTable == null))
            {
                this.InitTypeTables();
            }
            // This is a linear scan, so the cost grows with the table size. If a name appears
            // twice, the first entry wins.
            for (int i = 0; (i < this._typeNameTable.Length); i = (i + 1))
            {
                // Ordinal comparison matches case and every character exactly and ignores culture,
                // so "mainpage" does not find "MainPage". A null typeName matches only a null
                // entry, because CompareOrdinal treats two nulls as equal.
                if ((string.CompareOrdinal(this._typeNameTable[i], typeName) == 0))
                {
                    return i;
                }
            }
            // -1 means not found. Check for it before using the result as an index into any table.
            return -1;
        }
        
        /// <summary>
        /// Returns the position of type in _typeTable, or -1. The tables are built on first use, as
        /// in the name lookup.
        /// </summary>
        private int LookupTypeIndexByType(System.Type type)
        {
            // Only _typeTable is checked here. InitTypeTables must leave it non-null before the
            // loop reads its Length.
            if ((this._typeTable == null))
            {
                this.InitTypeTables();
            }
            // Same linear, first-match rule as the name lookup.
            for (int i = 0; (i < this._typeTable.Length); i = (i + 1))
            {
                // The Type == operator matches only the exact type. A subclass or base class of a
                // listed type gets -1, and a null type matches only a null entry.
                if ((type == this._typeTable[i]))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Each Activate method returns a new instance from the parameterless constructor, typed as
        /// object so all of them share one signature. An exception thrown by the constructor
        /// reaches the caller unchanged.
        /// </summary>
        private object Activate_0_StringToVisibilityConverter()
        {
            return new global::CYLATRO.WMS.MobileApp.Xamarin.UWP.Native.StringToVisibilityConverter();
        }

        private object Activate_2_WindowsPage()
        {
            return new global::Xamarin.Forms.Platform.UWP.WindowsPage();
        }

        /// <summary>
        /// MainPage is named from the root namespace through global::, so a type of the same name
        /// inside the enclosing CYLATRO namespace cannot take its place.
        /// </summary>
        private object Activate_6_MainPage()
        {
            return new global::MainPage();
        }

        private object Activate_7_ToastPopup()
        {
            return new global::CYLATRO.WMS.MobileApp.Xamarin.UWP.Native.ToastPopup();
        }

        private object Activate_9_TreeViewNode()
        {
            return new global::Microsoft.UI.Xaml.Controls.TreeViewNode();
        }

        private object Activate_14_ChartAnnotationLabelDefinition()
        {
            return new global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelDefinition();
        }

        private object Activate_23_ChartPalette()
        {
            return new global::Telerik.UI.Xaml.Controls.Chart.ChartPalette();
        }

        private object Activate_24_PaletteEntryCollection()
        {
            return new global::Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection();
        }

        /// <summary>
        /// Creates an empty List&lt;Brush&gt;, which VectorAdd_25_List then fills one brush at a
        /// time.
        /// </summary>
        private object Activate_25_List()
        {
            return new global::System.Collections.Generic.List<Windows.UI.Xaml.Media.Brush>();
        }

        private object Activate_27_AngledHexLayoutDefinition()
        {
            return new global::Telerik.UI.Xaml.Controls.Data.HexView.AngledHexLayoutDefinition();
        }

        private object Activate_30_FlatLooseHexLayoutDefinition()
        {
            return new global::Telerik.UI.Xaml.Controls.Data.HexView.FlatLooseHexLayoutDefinition();
        }

        private object Activate_31_FlatTightHexLayoutDefinition()
        {
            return new global::Telerik.UI.Xaml.Controls.Data.HexView.FlatTightHexLayoutDefinition();
        }

        private object Activate_32_HighlightStyle()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.HighlightStyle();
        }

        private object Activate_36_CalendarCellStyle()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.CalendarCellStyle();
        }

        private object Activate_37_CalendarTimeRulerItemStyleSelector()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.Calendar.CalendarTimeRulerItemStyleSelector();
        }

        private object Activate_39_SpecialSlotStyleSelector()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.Calendar.SpecialSlotStyleSelector();
        }

        private object Activate_40_RadRadialMenu()
        {
            return new global::Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu();
        }

        /// <summary>
        /// ObservableCollection raises a change notification on each Add, and the Collection built
        /// by Activate_44 does not. VectorAdd_43 and VectorAdd_44 fill them the same way.
        /// </summary>
        private object Activate_43_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>();
        }

        private object Activate_44_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>();
        }

        private object Activate_45_RadialMenuItem()
        {
            return new global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem();
        }

        private object Activate_54_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>();
        }

        private object Activate_55_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>();
        }

        private object Activate_58_RadialMenuTriggerBehavior()
        {
            return new global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuTriggerBehavior();
        }

        private object Activate_61_BusyIndicatorAnimationAdapter()
        {
            return new global::Telerik.UI.Xaml.Controls.Primitives.BusyIndicator.BusyIndicatorAnimationAdapter();
        }

        private object Activate_63_ExtendedGroupHeader()
        {
            return new global::Telerik.XamarinForms.DataControlsRenderer.UWP.ExtendedGroupHeader();
        }

        private object Activate_64_ListViewGroupHeader()
        {
            return new global::Telerik.UI.Xaml.Controls.Data.ListView.Primitives.ListViewGroupHeader();
        }

        private object Activate_65_RadContentControl()
        {
            return new global::Telerik.UI.Xaml.Controls.RadContentControl();
        }

        /// <summary>
        /// Two different types share the short name RadListView. This one is the UWP control in
        /// Telerik.UI.Xaml.Controls.Data, and Activate_69 builds the Xamarin.Forms one in
        /// Telerik.XamarinForms.DataControls. Only the namespace tells them apart.
        /// </summary>
        private object Activate_68_RadListView()
        {
            return new global::Telerik.UI.Xaml.Controls.Data.RadListView();
        }

        /// <summary>
        /// This is the Xamarin.Forms RadListView, not the UWP control that Activate_68 builds.
        /// Swapping the two yields an object of the wrong framework.
        /// </summary>
        private object Activate_69_RadListView()
        {
            return new global::Telerik.XamarinForms.DataControls.RadListView();
        }

        private object Activate_90_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.Data.Core.SortDescriptorBase>();
        }

        private object Activate_91_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.Data.Core.SortDescriptorBase>();
        }

        private object Activate_99_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.Data.Core.GroupDescriptorBase>();
        }

        private object Activate_100_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.Data.Core.GroupDescriptorBase>();
        }

        private object Activate_104_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.Data.Core.FilterDescriptorBase>();
        }

        private object Activate_105_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.Data.Core.FilterDescriptorBase>();
        }

        private object Activate_109_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.Data.Core.AggregateDescriptorBase>();
        }

        private object Activate_110_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.Data.Core.AggregateDescriptorBase>();
        }

        private object Activate_114_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>();
        }

        private object Activate_115_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>();
        }

        private object Activate_123_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<object>();
        }

        private object Activate_124_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<object>();
        }

        private object Activate_128_RadAutoCompleteBox()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox();
        }

        private object Activate_130_RadAutoComplete()
        {
            return new global::Telerik.XamarinForms.Input.RadAutoComplete();
        }

        private object Activate_140_SuggestionItem()
        {
            return new global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBox.SuggestionItem();
        }

        private object Activate_143_ShellRenderer()
        {
            return new global::Xamarin.Forms.Platform.UWP.ShellRenderer();
        }

        private object Activate_144_NavigationView()
        {
            return new global::Microsoft.UI.Xaml.Controls.NavigationView();
        }

        private object Activate_154_NavigationViewTemplateSettings()
        {
            return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings();
        }

        private object Activate_155_ShellSectionRenderer()
        {
            return new global::Xamarin.Forms.Platform.UWP.ShellSectionRenderer();
        }
        /// <summary>
        /// Each VectorAdd casts both arguments and then calls Add. If instance is not an
        /// ICollection&lt;TreeViewNode&gt;, or item is not a TreeViewNode, the cast throws
        /// InvalidCastException and nothing is added. A null item passes the cast and reaches Add.
        /// </summary>
        private void VectorAdd_12_IList(object instance, object item)
        {
            // Adds through the generic ICollection<T> interface despite the IList in the method
            // name, so the instance must implement ICollection<TreeViewNode>.
            global::System.Collections.Generic.ICollection<Microsoft.UI.Xaml.Controls.TreeViewNode> collection = ((global::System.Collections.Generic.ICollection<Microsoft.UI.Xaml.Controls.TreeViewNode>)(instance));
            Microsoft.UI.Xaml.Controls.TreeViewNode typedItem = ((Microsoft.UI.Xaml.Controls.TreeViewNode)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// Any Brush subclass passes this cast, for example a SolidColorBrush. A boxed Color does
        /// not, because Color is a struct and not a Brush.
        /// </summary>
        private void VectorAdd_25_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Windows.UI.Xaml.Media.Brush> collection = ((global::System.Collections.Generic.ICollection<Windows.UI.Xaml.Media.Brush>)(instance));
            Windows.UI.Xaml.Media.Brush typedItem = ((Windows.UI.Xaml.Media.Brush)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_43_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem typedItem = ((Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_44_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem typedItem = ((Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// CommandCollection and AttachableObjectCollection are both handled as
        /// ICollection&lt;ControlCommandBase&lt;RadRadialMenu&gt;&gt;, so any collection
        /// implementing that interface works. VectorAdd_52 to VectorAdd_55 have identical bodies,
        /// so a change to how radial menu commands are added must be repeated in all four.
        /// </summary>
        private void VectorAdd_52_CommandCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_53_AttachableObjectCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_54_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_55_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// The sort descriptor adders 88 to 91 share one body. The same holds for group (97 to
        /// 100), filter (102 to 105) and aggregate (107 to 110) descriptors. Keep each set in step
        /// when one of them changes.
        /// </summary>
        private void VectorAdd_88_SortDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase>)(instance));
            Telerik.Data.Core.SortDescriptorBase typedItem = ((Telerik.Data.Core.SortDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_89_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase>)(instance));
            Telerik.Data.Core.SortDescriptorBase typedItem = ((Telerik.Data.Core.SortDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_90_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase>)(instance));
            Telerik.Data.Core.SortDescriptorBase typedItem = ((Telerik.Data.Core.SortDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_91_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.SortDescriptorBase>)(instance));
            Telerik.Data.Core.SortDescriptorBase typedItem = ((Telerik.Data.Core.SortDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_97_GroupDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase>)(instance));
            Telerik.Data.Core.GroupDescriptorBase typedItem = ((Telerik.Data.Core.GroupDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_98_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase>)(instance));
            Telerik.Data.Core.GroupDescriptorBase typedItem = ((Telerik.Data.Core.GroupDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_99_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase>)(instance));
            Telerik.Data.Core.GroupDescriptorBase typedItem = ((Telerik.Data.Core.GroupDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_100_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.GroupDescriptorBase>)(instance));
            Telerik.Data.Core.GroupDescriptorBase typedItem = ((Telerik.Data.Core.GroupDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_102_FilterDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase>)(instance));
            Telerik.Data.Core.FilterDescriptorBase typedItem = ((Telerik.Data.Core.FilterDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_103_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase>)(instance));
            Telerik.Data.Core.FilterDescriptorBase typedItem = ((Telerik.Data.Core.FilterDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_104_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase>)(instance));
            Telerik.Data.Core.FilterDescriptorBase typedItem = ((Telerik.Data.Core.FilterDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_105_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.FilterDescriptorBase>)(instance));
            Telerik.Data.Core.FilterDescriptorBase typedItem = ((Telerik.Data.Core.FilterDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_107_AggregateDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase>)(instance));
            Telerik.Data.Core.AggregateDescriptorBase typedItem = ((Telerik.Data.Core.AggregateDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_108_DataDescriptorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase>)(instance));
            Telerik.Data.Core.AggregateDescriptorBase typedItem = ((Telerik.Data.Core.AggregateDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_109_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase>)(instance));
            Telerik.Data.Core.AggregateDescriptorBase typedItem = ((Telerik.Data.Core.AggregateDescriptorBase)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_110_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase> collection = ((global::System.Collections.Generic.ICollection<Telerik.Data.Core.AggregateDescriptorBase>)(instance));
            Telerik.Data.Core.AggregateDescriptorBase typedItem = ((Telerik.Data.Core.AggregateDescriptorBase)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// VectorAdd_112 to VectorAdd_115 share one body for RadListView commands, so a change to
        /// one must be repeated in the others.
        /// </summary>
        private void VectorAdd_112_CommandCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_113_AttachableObjectCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_114_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_115_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>> collection = ((global::System.Collections.Generic.ICollection<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>>)(instance));
            Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView> typedItem = ((Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase<Telerik.UI.Xaml.Controls.Data.RadListView>)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// The item type is object, so the item cast cannot fail, and any value including null is
        /// passed to Add. Only the instance cast can throw. The same holds for VectorAdd_124 and
        /// VectorAdd_153.
        /// </summary>
        private void VectorAdd_123_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = ((global::System.Collections.Generic.ICollection<object>)(instance));
            object typedItem = ((object)(item));
            collection.Add(typedItem);
        }
        private void VectorAdd_124_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = ((global::System.Collections.Generic.ICollection<object>)(instance));
            object typedItem = ((object)(item));
            collection.Add(typedItem);
        }
        /// <summary>
        /// The instance must be an ICollection&lt;object&gt;. A List&lt;string&gt; fails this cast
        /// even though it holds objects, because ICollection&lt;T&gt; is invariant.
        /// </summary>
        private void VectorAdd_153_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = ((global::System.Collections.Generic.ICollection<object>)(instance));
            object typedItem = ((object)(item));
            collection.Add(typedItem);
        }
    }
}
