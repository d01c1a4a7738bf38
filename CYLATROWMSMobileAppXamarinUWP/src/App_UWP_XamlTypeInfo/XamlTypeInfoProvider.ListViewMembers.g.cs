namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.App_UWP_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_70_RadContentControl_CurrentVisualState(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadContentControl)instance).CurrentVisualState;
        }
        private object get_71_RadContentControl_IsLoaded(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadContentControl)instance).IsLoaded;
        }
        private object get_72_RadContentControl_IsTemplateApplied(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadContentControl)instance).IsTemplateApplied;
        }
        private object get_73_RadContentControl_IsFocused(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadContentControl)instance).IsFocused;
        }
        private object get_74_UWPListView_EnableNativeFocus(object instance)
        {
            return ((global::Telerik.XamarinForms.DataControlsRenderer.UWP.UWPListView)instance).EnableNativeFocus;
        }
        private void set_74_UWPListView_EnableNativeFocus(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.DataControlsRenderer.UWP.UWPListView)instance).EnableNativeFocus = (bool)Value;
        }
        private object get_75_UWPListView_ListView(object instance)
        {
            return ((global::Telerik.XamarinForms.DataControlsRenderer.UWP.UWPListView)instance).ListView;
        }
        private object get_76_UWPListView_VerticalScrollBarVisibility(object instance)
        {
            return ((global::Telerik.XamarinForms.DataControlsRenderer.UWP.UWPListView)instance).VerticalScrollBarVisibility;
        }
        private void set_76_UWPListView_VerticalScrollBarVisibility(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.DataControlsRenderer.UWP.UWPListView)instance).VerticalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)Value;
        }
        private object get_77_RadListView_RealizedItemsBufferScale(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).RealizedItemsBufferScale;
        }
        private void set_77_RadListView_RealizedItemsBufferScale(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).RealizedItemsBufferScale = (double)Value;
        }
        private object get_78_RadListView_EmptyContent(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EmptyContent;
        }
        private void set_78_RadListView_EmptyContent(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EmptyContent = Value;
        }
        private object get_79_RadListView_EmptyContentDisplayMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EmptyContentDisplayMode;
        }
        private void set_79_RadListView_EmptyContentDisplayMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EmptyContentDisplayMode = (global::Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode)Value;
        }
        private object get_80_RadListView_ItemTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemTemplate;
        }
        private void set_80_RadListView_ItemTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_81_RadListView_ItemStyle(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemStyle;
        }
        private void set_81_RadListView_ItemStyle(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_82_RadListView_ItemStyleSelector(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemStyleSelector;
        }
        private void set_82_RadListView_ItemStyleSelector(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemStyleSelector = (global::Windows.UI.Xaml.Controls.StyleSelector)Value;
        }
        private object get_83_RadListView_ItemTemplateSelector(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemTemplateSelector;
        }
        private void set_83_RadListView_ItemTemplateSelector(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_84_RadListView_Orientation(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).Orientation;
        }
        private void set_84_RadListView_Orientation(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_85_RadListView_ListHeader(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ListHeader;
        }
        private void set_85_RadListView_ListHeader(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ListHeader = Value;
        }
        private object get_86_RadListView_ListFooter(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ListFooter;
        }
        private void set_86_RadListView_ListFooter(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ListFooter = Value;
        }
        private object get_87_RadListView_GroupHeaderTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderTemplate;
        }
        private void set_87_RadListView_GroupHeaderTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_88_RadListView_GroupHeaderTemplateSelector(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderTemplateSelector;
        }
        private void set_88_RadListView_GroupHeaderTemplateSelector(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_89_RadListView_GroupHeaderStyle(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderStyle;
        }
        private void set_89_RadListView_GroupHeaderStyle(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_90_RadListView_GroupHeaderStyleSelector(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderStyleSelector;
        }
        private void set_90_RadListView_GroupHeaderStyleSelector(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderStyleSelector = (global::Windows.UI.Xaml.Controls.StyleSelector)Value;
        }
        private object get_91_RadListView_GroupHeaderDisplayMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderDisplayMode;
        }
        private void set_91_RadListView_GroupHeaderDisplayMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupHeaderDisplayMode = (global::Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode)Value;
        }
        private object get_92_RadListView_CommandService(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).CommandService;
        }
        private object get_93_RadListView_IncrementalLoadingMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IncrementalLoadingMode;
        }
        private void set_93_RadListView_IncrementalLoadingMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IncrementalLoadingMode = (global::Telerik.Core.Data.BatchLoadingMode)Value;
        }
        private object get_94_RadListView_IncrementalLoadingBufferItemsCount(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IncrementalLoadingBufferItemsCount;
        }
        private void set_94_RadListView_IncrementalLoadingBufferItemsCount(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IncrementalLoadingBufferItemsCount = (int)Value;
        }
        private object get_95_RadListView_DisabledStateOpacity(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).DisabledStateOpacity;
        }
        private void set_95_RadListView_DisabledStateOpacity(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).DisabledStateOpacity = (double)Value;
        }
        private object get_96_RadListView_IsBusyIndicatorEnabled(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsBusyIndicatorEnabled;
        }
        private void set_96_RadListView_IsBusyIndicatorEnabled(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsBusyIndicatorEnabled = (bool)Value;
        }
        private object get_97_RadListView_ItemsSource(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemsSource;
        }
        private void set_97_RadListView_ItemsSource(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemsSource = Value;
        }
        private object get_98_RadListView_LayoutDefinition(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).LayoutDefinition;
        }
        private void set_98_RadListView_LayoutDefinition(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).LayoutDefinition = (global::Telerik.UI.Xaml.Controls.Data.ListView.LayoutDefinitionBase)Value;
        }
        private object get_99_RadListView_SortDescriptors(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SortDescriptors;
        }
        private object get_100_SortDescriptorBase_Comparer(object instance)
        {
            return ((global::Telerik.Data.Core.SortDescriptorBase)instance).Comparer;
        }
        private void set_100_SortDescriptorBase_Comparer(object instance, object Value)
        {
            ((global::Telerik.Data.Core.SortDescriptorBase)instance).Comparer = (global::System.Collections.IComparer)Value;
        }
        private object get_101_OrderedDescriptor_SortOrder(object instance)
        {
            return ((global::Telerik.Data.Core.OrderedDescriptor)instance).SortOrder;
        }
        private void set_101_OrderedDescriptor_SortOrder(object instance, object Value)
        {
            ((global::Telerik.Data.Core.OrderedDescriptor)instance).SortOrder = (global::Telerik.Data.Core.SortOrder)Value;
        }
        private object get_102_RadListView_GroupDescriptors(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).GroupDescriptors;
        }
        private object get_103_GroupDescriptorBase_DisplayContent(object instance)
        {
            return ((global::Telerik.Data.Core.GroupDescriptorBase)instance).DisplayContent;
        }
        private void set_103_GroupDescriptorBase_DisplayContent(object instance, object Value)
        {
            ((global::Telerik.Data.Core.GroupDescriptorBase)instance).DisplayContent = Value;
        }
        private object get_104_RadListView_FilterDescriptors(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).FilterDescriptors;
        }
        private object get_105_RadListView_AggregateDescriptors(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).AggregateDescriptors;
        }
        private object get_106_RadListView_Commands(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).Commands;
        }
        private object get_107_AttachableObject_Owner(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Primitives.AttachableObject<global::Telerik.UI.Xaml.Controls.Data.RadListView>)instance).Owner;
        }
        private object get_108_RadListView_ScrollOffset(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ScrollOffset;
        }
        private object get_109_RadListView_CurrentItem(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).CurrentItem;
        }
        private object get_110_RadListView_EnsureCurrentItemIntoView(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EnsureCurrentItemIntoView;
        }
        private void set_110_RadListView_EnsureCurrentItemIntoView(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).EnsureCurrentItemIntoView = (bool)Value;
        }
        private object get_111_RadListView_IsSynchronizedWithCurrentItem(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsSynchronizedWithCurrentItem;
        }
        private void set_111_RadListView_IsSynchronizedWithCurrentItem(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsSynchronizedWithCurrentItem = (bool)Value;
        }
        private object get_112_RadListView_ItemRemovedAnimation(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemRemovedAnimation;
        }
        private void set_112_RadListView_ItemRemovedAnimation(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemRemovedAnimation = (global::Telerik.Core.RadAnimation)Value;
        }
        private object get_113_RadListView_ItemAddedAnimation(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemAddedAnimation;
        }
        private void set_113_RadListView_ItemAddedAnimation(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemAddedAnimation = (global::Telerik.Core.RadAnimation)Value;
        }
        private object get_114_RadListView_ItemAnimationMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemAnimationMode;
        }
        private void set_114_RadListView_ItemAnimationMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemAnimationMode = (global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode)Value;
        }
        private object get_115_RadListView_ItemCheckBoxPosition(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemCheckBoxPosition;
        }
        private void set_115_RadListView_ItemCheckBoxPosition(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemCheckBoxPosition = (global::Telerik.UI.Xaml.Controls.Data.ListView.CheckBoxPosition)Value;
        }
        private object get_116_RadListView_ItemCheckBoxStyle(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemCheckBoxStyle;
        }
        private void set_116_RadListView_ItemCheckBoxStyle(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemCheckBoxStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_117_RadListView_IsCheckModeActive(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsCheckModeActive;
        }
        private void set_117_RadListView_IsCheckModeActive(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsCheckModeActive = (bool)Value;
        }
        private object get_118_RadListView_ItemSwipeDirection(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeDirection;
        }
        private void set_118_RadListView_ItemSwipeDirection(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeDirection = (global::Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection)Value;
        }
        private object get_119_RadListView_IsPullToRefreshEnabled(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsPullToRefreshEnabled;
        }
        private void set_119_RadListView_IsPullToRefreshEnabled(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsPullToRefreshEnabled = (bool)Value;
        }
        private object get_120_RadListView_PullToRefreshScrollMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).PullToRefreshScrollMode;
        }
        private void set_120_RadListView_PullToRefreshScrollMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).PullToRefreshScrollMode = (global::Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode)Value;
        }
        private object get_121_RadListView_IsPullToRefreshActive(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsPullToRefreshActive;
        }
        private void set_121_RadListView_IsPullToRefreshActive(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsPullToRefreshActive = (bool)Value;
        }
        private object get_122_RadListView_IsItemReorderEnabled(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsItemReorderEnabled;
        }
        private void set_122_RadListView_IsItemReorderEnabled(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsItemReorderEnabled = (bool)Value;
        }
        private object get_123_RadListView_ReorderMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ReorderMode;
        }
        private void set_123_RadListView_ReorderMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ReorderMode = (global::Telerik.UI.Xaml.Controls.Data.ListViewReorderMode)Value;
        }
        private object get_124_RadListView_SelectedItems(object instance)
        {
            return (global::System.Collections.ObjectModel.ObservableCollection<object>)((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SelectedItems;
        }
        private object get_125_RadListView_SelectedItem(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SelectedItem;
        }
        private void set_125_RadListView_SelectedItem(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SelectedItem = Value;
        }
        private object get_126_RadListView_SelectionMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SelectionMode;
        }
        private void set_126_RadListView_SelectionMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SelectionMode = (global::Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode)Value;
        }
        private object get_127_RadListView_ItemSwipeThreshold(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeThreshold;
        }
        private void set_127_RadListView_ItemSwipeThreshold(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeThreshold = (double)Value;
        }
        private object get_128_RadListView_ItemSwipeOffset(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeOffset;
        }
        private void set_128_RadListView_ItemSwipeOffset(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).ItemSwipeOffset = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_129_RadListView_IsActionOnSwipeEnabled(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsActionOnSwipeEnabled;
        }
        private void set_129_RadListView_IsActionOnSwipeEnabled(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).IsActionOnSwipeEnabled = (bool)Value;
        }
        private object get_130_RadListView_SwipeActionContent(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SwipeActionContent;
        }
        private void set_130_RadListView_SwipeActionContent(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Data.RadListView)instance).SwipeActionContent = Value;
        }
        private object get_131_ExtendedRadAutoCompleteBox_AutoComplete(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedRadAutoCompleteBox)instance).AutoComplete;
        }
        private object get_132_RadAutoCompleteBox_Text(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).Text;
        }
        private void set_132_RadAutoCompleteBox_Text(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).Text = (string)Value;
        }
        private object get_133_RadAutoCompleteBox_FilterMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMode;
        }
        private void set_133_RadAutoCompleteBox_FilterMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMode = (global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxFilterMode)Value;
        }
        private object get_134_RadAutoCompleteBox_FilterComparisonMode(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterComparisonMode;
        }
        private void set_134_RadAutoCompleteBox_FilterComparisonMode(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterComparisonMode = (global::System.StringComparison)Value;
        }
        private object get_135_RadAutoCompleteBox_FilterMemberPath(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMemberPath;
        }
        private void set_135_RadAutoCompleteBox_FilterMemberPath(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMemberPath = (string)Value;
        }
        private object get_136_RadAutoCompleteBox_DisplayMemberPath(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DisplayMemberPath;
        }
        private void set_136_RadAutoCompleteBox_DisplayMemberPath(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DisplayMemberPath = (string)Value;
        }
        private object get_137_RadAutoCompleteBox_FilterStartThreshold(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterStartThreshold;
        }
        private void set_137_RadAutoCompleteBox_FilterStartThreshold(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterStartThreshold = (int)Value;
        }
        private object get_138_RadAutoCompleteBox_FilterDelay(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterDelay;
        }
        private void set_138_RadAutoCompleteBox_FilterDelay(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterDelay = (global::System.TimeSpan)Value;
        }
        private object get_139_RadAutoCompleteBox_FilterMemberProvider(object instance)
        {
            return (global::System.Func<object, string>)((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMemberProvider;
        }
        private void set_139_RadAutoCompleteBox_FilterMemberProvider(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilterMemberProvider = (global::System.Func<object, string>)Value;
        }
        private object get_140_RadAutoCompleteBox_FilteredItems(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).FilteredItems;
        }
        private object get_141_RadAutoCompleteBox_ItemsSource(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemsSource;
        }
        private void set_141_RadAutoCompleteBox_ItemsSource(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemsSource = (global::System.Collections.IEnumerable)Value;
        }
        private object get_142_RadAutoCompleteBox_ItemTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemTemplate;
        }
        private void set_142_RadAutoCompleteBox_ItemTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_143_RadAutoCompleteBox_ItemTemplateSelector(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemTemplateSelector;
        }
        private void set_143_RadAutoCompleteBox_ItemTemplateSelector(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).ItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        private object get_144_RadAutoCompleteBox_AutosuggestFirstItem(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).AutosuggestFirstItem;
        }
        private void set_144_RadAutoCompleteBox_AutosuggestFirstItem(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).AutosuggestFirstItem = (bool)Value;
        }
        private object get_145_RadAutoCompleteBox_DropDownPlacement(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DropDownPlacement;
        }
        private void set_145_RadAutoCompleteBox_DropDownPlacement(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DropDownPlacement = (global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode)Value;
        }
        private object get_146_RadAutoCompleteBox_DropDownMaxHeight(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DropDownMaxHeight;
        }
        private void set_146_RadAutoCompleteBox_DropDownMaxHeight(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).DropDownMaxHeight = (double)Value;
        }
        private object get_147_RadAutoCompleteBox_IsDropDownOpen(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsDropDownOpen;
        }
        private void set_147_RadAutoCompleteBox_IsDropDownOpen(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsDropDownOpen = (bool)Value;
        }
        private object get_148_RadAutoCompleteBox_Watermark(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).Watermark;
        }
        private void set_148_RadAutoCompleteBox_Watermark(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).Watermark = Value;
        }
        private object get_149_RadAutoCompleteBox_WatermarkTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).WatermarkTemplate;
        }
        private void set_149_RadAutoCompleteBox_WatermarkTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).WatermarkTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_150_RadAutoCompleteBox_SelectedItem(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).SelectedItem;
        }
        private object get_151_RadAutoCompleteBox_NoResultsContent(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).NoResultsContent;
        }
        private void set_151_RadAutoCompleteBox_NoResultsContent(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).NoResultsContent = Value;
        }
        private object get_152_RadAutoCompleteBox_IsNoResultsContentEnabled(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsNoResultsContentEnabled;
        }
        private void set_152_RadAutoCompleteBox_IsNoResultsContentEnabled(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsNoResultsContentEnabled = (bool)Value;
        }
        private object get_153_RadAutoCompleteBox_NoResultsContentTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).NoResultsContentTemplate;
        }
    }
}
