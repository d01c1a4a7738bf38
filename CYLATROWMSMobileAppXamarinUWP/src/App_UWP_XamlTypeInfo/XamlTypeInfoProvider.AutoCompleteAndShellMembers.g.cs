namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.App_UWP_XamlTypeInfo
{
    
    
    internal partial class XamlTypeInfoProvider
    {
        private void set_153_RadAutoCompleteBox_NoResultsContentTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).NoResultsContentTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        
        private object get_154_RadAutoCompleteBox_IsClearButtonVisible(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsClearButtonVisible;
        }
        
        private void set_154_RadAutoCompleteBox_IsClearButtonVisible(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).IsClearButtonVisible = (global::System.Boolean)Value;
        }
        
        private object get_155_RadAutoCompleteBox_SelectAllOnKeyboardFocus(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).SelectAllOnKeyboardFocus;
        }
        
        private void set_155_RadAutoCompleteBox_SelectAllOnKeyboardFocus(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox)instance).SelectAllOnKeyboardFocus = (global::System.Boolean)Value;
        }
        
        private object get_156_RadHeaderedControl_Header(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).Header;
        }
        
        private void set_156_RadHeaderedControl_Header(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).Header = (global::System.Object)Value;
        }
        
        private object get_157_RadHeaderedControl_HeaderTemplate(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).HeaderTemplate;
        }
        
        private void set_157_RadHeaderedControl_HeaderTemplate(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        
        private object get_158_RadHeaderedControl_HeaderStyle(object instance)
        {
            return ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).HeaderStyle;
        }
        
        private void set_158_RadHeaderedControl_HeaderStyle(object instance, object Value)
        {
            ((global::Telerik.UI.Xaml.Controls.RadHeaderedControl)instance).HeaderStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        
        private object get_159_RadAutoCompleteBox_TextMatchHighlightStyle(object instance)
        {
            return global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox.GetTextMatchHighlightStyle((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        
        private void set_159_RadAutoCompleteBox_TextMatchHighlightStyle(object instance, object Value)
        {
            global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox.SetTextMatchHighlightStyle((global::Windows.UI.Xaml.DependencyObject)instance, (global::Telerik.UI.Xaml.Controls.Input.HighlightStyle) Value);
        }
        
        private object get_160_RadAutoCompleteBox_IsTextMatchHighlightEnabled(object instance)
        {
            return global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox.GetIsTextMatchHighlightEnabled((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        
        private void set_160_RadAutoCompleteBox_IsTextMatchHighlightEnabled(object instance, object Value)
        {
            global::Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox.SetIsTextMatchHighlightEnabled((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Boolean) Value);
        }
        
        private object get_161_ExtendedSuggestionItem_HighlightFontSize(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).HighlightFontSize;
        }
        
        private void set_161_ExtendedSuggestionItem_HighlightFontSize(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).HighlightFontSize = (global::System.Double)Value;
        }
        
        private object get_162_ExtendedSuggestionItem_HighlightForeground(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).HighlightForeground;
        }
        
        private void set_162_ExtendedSuggestionItem_HighlightForeground(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).HighlightForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        
        private object get_163_ExtendedSuggestionItem_ImageSource(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).ImageSource;
        }
        
        private void set_163_ExtendedSuggestionItem_ImageSource(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).ImageSource = (global::Xamarin.Forms.ImageSource)Value;
        }
        
        private object get_164_ExtendedSuggestionItem_IsTextMatchHighlightEnabled(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).IsTextMatchHighlightEnabled;
        }
        
        private void set_164_ExtendedSuggestionItem_IsTextMatchHighlightEnabled(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).IsTextMatchHighlightEnabled = (global::System.Boolean)Value;
        }
        
        private object get_165_ExtendedSuggestionItem_Text(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).Text;
        }
        
        private void set_165_ExtendedSuggestionItem_Text(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).Text = (global::System.String)Value;
        }
        
        private object get_166_ExtendedSuggestionItem_SuggestionItemTemplate(object instance)
        {
            return ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).SuggestionItemTemplate;
        }
        
        private void set_166_ExtendedSuggestionItem_SuggestionItemTemplate(object instance, object Value)
        {
            ((global::Telerik.XamarinForms.InputRenderer.UWP.ExtendedSuggestionItem)instance).SuggestionItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        
        private object get_167_ShellRenderer_FlyoutBackgroundColor(object instance)
        {
            return ((global::Xamarin.Forms.Platform.UWP.ShellRenderer)instance).FlyoutBackgroundColor;
        }
        
        private void set_167_ShellRenderer_FlyoutBackgroundColor(object instance, object Value)
        {
            ((global::Xamarin.Forms.Platform.UWP.ShellRenderer)instance).FlyoutBackgroundColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        
        private object get_168_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
        }
        
        private void set_168_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (global::System.Boolean)Value;
        }
        
        private object get_169_NavigationView_IsSettingsVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
        }
        
        private void set_169_NavigationView_IsSettingsVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (global::System.Boolean)Value;
        }
        
        private object get_170_NavigationView_IsPaneVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
        }
        
        private void set_170_NavigationView_IsPaneVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (global::System.Boolean)Value;
        }
        
        private object get_171_NavigationView_IsPaneToggleButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
        }
        
        private void set_171_NavigationView_IsPaneToggleButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (global::System.Boolean)Value;
        }
        
        private object get_172_NavigationView_IsPaneOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
        }
        
        private void set_172_NavigationView_IsPaneOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (global::System.Boolean)Value;
        }
        
        private object get_173_NavigationView_IsBackEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
        }
        
        private void set_173_NavigationView_IsBackEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (global::System.Boolean)Value;
        }
        
        private object get_174_NavigationView_IsBackButtonVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
        }
        
        private void set_174_NavigationView_IsBackButtonVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible)Value;
        }
        
        private object get_175_NavigationView_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
        }
        
        private void set_175_NavigationView_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        
        private object get_176_NavigationView_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
        }
        
        private void set_176_NavigationView_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = (global::System.Object)Value;
        }
        
        private object get_177_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
        }
        
        private void set_177_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (global::System.Double)Value;
        }
        
        private object get_178_NavigationView_MenuItemContainerStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
        }
        
        private void set_178_NavigationView_MenuItemContainerStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        
        private object get_179_NavigationView_ContentOverlay(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
        }
        
        private void set_179_NavigationView_ContentOverlay(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Windows.UI.Xaml.UIElement)Value;
        }
        
        private object get_180_NavigationView_CompactPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
        }
        
        private void set_180_NavigationView_CompactPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (global::System.Double)Value;
        }
        
        private object get_181_NavigationView_CompactModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
        }
        
        private void set_181_NavigationView_CompactModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (global::System.Double)Value;
        }
        
        private object get_182_NavigationView_AutoSuggestBox(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
        }
        
        private void set_182_NavigationView_AutoSuggestBox(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Windows.UI.Xaml.Controls.AutoSuggestBox)Value;
        }
        
        private object get_183_NavigationView_MenuItemContainerStyleSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
        }
        
        private void set_183_NavigationView_MenuItemContainerStyleSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Windows.UI.Xaml.Controls.StyleSelector)Value;
        }
        
        private object get_184_NavigationView_AlwaysShowHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
        }
        
        private void set_184_NavigationView_AlwaysShowHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (global::System.Boolean)Value;
        }
        
        private object get_185_NavigationView_ShoulderNavigationEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
        }
        
        private void set_185_NavigationView_ShoulderNavigationEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled)Value;
        }
        
        private object get_186_NavigationView_SelectionFollowsFocus(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
        }
        
        private void set_186_NavigationView_SelectionFollowsFocus(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus)Value;
        }
        
        private object get_187_NavigationView_SelectedItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
        }
        
        private void set_187_NavigationView_SelectedItem(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = (global::System.Object)Value;
        }
        
        private object get_188_NavigationView_PaneToggleButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
        }
        
        private void set_188_NavigationView_PaneToggleButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        
        private object get_189_NavigationView_PaneTitle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
        }
        
        private void set_189_NavigationView_PaneTitle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (global::System.String)Value;
        }
        
        private object get_190_NavigationView_PaneHeader(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
        }
        
        private void set_190_NavigationView_PaneHeader(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Windows.UI.Xaml.UIElement)Value;
        }
        
        private object get_191_NavigationView_PaneFooter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
        }
        
        private void set_191_NavigationView_PaneFooter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Windows.UI.Xaml.UIElement)Value;
        }
        
        private object get_192_NavigationView_PaneDisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
        }
        
        private void set_192_NavigationView_PaneDisplayMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
        }
        
        private object get_193_NavigationView_PaneCustomContent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
        }
        
        private void set_193_NavigationView_PaneCustomContent(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Windows.UI.Xaml.UIElement)Value;
        }
        
        private object get_194_NavigationView_OverflowLabelMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
        }
        
        private void set_194_NavigationView_OverflowLabelMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode)Value;
        }
        
        private object get_195_NavigationView_OpenPaneLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
        }
        
        private void set_195_NavigationView_OpenPaneLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (global::System.Double)Value;
        }
        
        private object get_196_NavigationView_MenuItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
        }
        
        private void set_196_NavigationView_MenuItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = (global::System.Object)Value;
        }
        
        private object get_197_NavigationView_MenuItemTemplateSelector(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
        }
        
        private void set_197_NavigationView_MenuItemTemplateSelector(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }
        
        private object get_198_NavigationView_MenuItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
        }
        
        private void set_198_NavigationView_MenuItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        
        private object get_199_NavigationView_DisplayMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
        }
        
        private object get_200_NavigationView_MenuItems(object instance)
        {
            return (System.Collections.Generic.IList<object>)((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
        }
        
        private object get_201_NavigationView_SettingsItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
        }
        
        private object get_202_NavigationView_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
        }
    }
}
