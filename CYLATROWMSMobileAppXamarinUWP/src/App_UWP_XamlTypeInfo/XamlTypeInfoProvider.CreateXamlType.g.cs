#pragma warning disable 1591

#pragma warning disable 1998
namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.App_UWP_XamlTypeInfo {
	internal partial class XamlTypeInfoProvider
	{
		private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
			global::Windows.UI.Xaml.Markup.IXamlType _xamlType = null;
			string _typeName = _typeNameTable[typeIndex];
			global::System.Type _type = _typeTable[typeIndex];
            switch (typeIndex)
            {
				case 0 /* StringToVisibilityConverter */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_0_StringToVisibilityConverter);
						(_xamlType as XamlUserType).SetIsLocalType();
					}
					break;

				case 1 /* Object */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 2 /* WindowsPage_obj2_WindowsBasePage */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.Platform.UWP.WindowsBasePage"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_2_WindowsPage);
					}
					break;

				case 3 /* Page */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
					}
					break;

				case 4 /* String */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 5 /* IValueConverter */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 6 /* MainPage_obj6_WindowsPage */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.Platform.UWP.WindowsPage"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_6_MainPage);
						(_xamlType as XamlUserType).SetIsLocalType();
					}
					break;

				case 7 /* ToastPopup */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_7_ToastPopup);
						(_xamlType as XamlUserType).AddMemberName("Text");
						(_xamlType as XamlUserType).SetIsLocalType();
					}
					break;

				case 8 /* Boolean */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 9 /* TreeViewNode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_9_TreeViewNode);
						(_xamlType as XamlUserType).AddMemberName("IsExpanded");
						(_xamlType as XamlUserType).AddMemberName("HasUnrealizedChildren");
						(_xamlType as XamlUserType).AddMemberName("Content");
						(_xamlType as XamlUserType).AddMemberName("Children");
						(_xamlType as XamlUserType).AddMemberName("Depth");
						(_xamlType as XamlUserType).AddMemberName("HasChildren");
						(_xamlType as XamlUserType).AddMemberName("Parent");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 10 /* Int32 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 11 /* Single */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 12 /* IList */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, null);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_12_IList;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 13 /* Type */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 14 /* ChartAnnotationLabelDefinition */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_14_ChartAnnotationLabelDefinition);
						(_xamlType as XamlUserType).AddMemberName("Format");
						(_xamlType as XamlUserType).AddMemberName("Template");
						(_xamlType as XamlUserType).AddMemberName("DefaultVisualStyle");
						(_xamlType as XamlUserType).AddMemberName("Location");
						(_xamlType as XamlUserType).AddMemberName("HorizontalAlignment");
						(_xamlType as XamlUserType).AddMemberName("VerticalAlignment");
						(_xamlType as XamlUserType).AddMemberName("HorizontalOffset");
						(_xamlType as XamlUserType).AddMemberName("VerticalOffset");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 15 /* Double */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 16 /* DataTemplate */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 17 /* ChartAnnotationLabelLocation */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Left" , global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Left);
						((XamlUserType)_xamlType).AddEnumValue("Top" , global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Top);
						((XamlUserType)_xamlType).AddEnumValue("Right" , global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Right);
						((XamlUserType)_xamlType).AddEnumValue("Bottom" , global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Bottom);
						((XamlUserType)_xamlType).AddEnumValue("Inside" , global::Telerik.UI.Xaml.Controls.Chart.ChartAnnotationLabelLocation.Inside);
					}
					break;

				case 18 /* HorizontalAlignment */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.ValueType"));
					}
					break;

				case 19 /* VerticalAlignment */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
					}
					break;

				case 20 /* DateTimeOffset */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 21 /* Color */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 22 /* Int16 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 23 /* ChartPalette */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_23_ChartPalette);
						(_xamlType as XamlUserType).AddMemberName("Name");
						(_xamlType as XamlUserType).AddMemberName("FillEntries");
						(_xamlType as XamlUserType).AddMemberName("SpecialFillEntries");
						(_xamlType as XamlUserType).AddMemberName("StrokeEntries");
						(_xamlType as XamlUserType).AddMemberName("SpecialStrokeEntries");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 24 /* PaletteEntryCollection */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_24_PaletteEntryCollection);
						(_xamlType as XamlUserType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Chart.PaletteEntryCollection.Brushes");
						(_xamlType as XamlUserType).AddMemberName("Brushes");
					}
					break;

				case 25 /* IList_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_25_List;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 26 /* Brush */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 27 /* AngledHexLayoutDefinition */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_27_AngledHexLayoutDefinition);
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 28 /* HexLayoutDefinitionBase */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						(_xamlType as XamlUserType).AddMemberName("Orientation");
						(_xamlType as XamlUserType).AddMemberName("ItemLength");
						(_xamlType as XamlUserType).AddMemberName("ItemsSpacing");
						(_xamlType as XamlUserType).AddMemberName("ViewPortExtension");
					}
					break;

				case 29 /* CornerRadius */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 30 /* FlatLooseHexLayoutDefinition */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_30_FlatLooseHexLayoutDefinition);
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 31 /* FlatTightHexLayoutDefinition */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.HexView.HexLayoutDefinitionBase"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_31_FlatTightHexLayoutDefinition);
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 32 /* HighlightStyle */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_32_HighlightStyle);
						(_xamlType as XamlUserType).AddMemberName("FontFamily");
						(_xamlType as XamlUserType).AddMemberName("FontWeight");
						(_xamlType as XamlUserType).AddMemberName("FontStyle");
						(_xamlType as XamlUserType).AddMemberName("Foreground");
						(_xamlType as XamlUserType).AddMemberName("FontSize");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 33 /* FontFamily */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 34 /* FontWeightName */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Black" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Black);
						((XamlUserType)_xamlType).AddEnumValue("Bold" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Bold);
						((XamlUserType)_xamlType).AddEnumValue("ExtraBlack" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraBlack);
						((XamlUserType)_xamlType).AddEnumValue("ExtraBold" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraBold);
						((XamlUserType)_xamlType).AddEnumValue("ExtraLight" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.ExtraLight);
						((XamlUserType)_xamlType).AddEnumValue("Light" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Light);
						((XamlUserType)_xamlType).AddEnumValue("Medium" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Medium);
						((XamlUserType)_xamlType).AddEnumValue("Normal" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Normal);
						((XamlUserType)_xamlType).AddEnumValue("SemiBold" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.SemiBold);
						((XamlUserType)_xamlType).AddEnumValue("SemiLight" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.SemiLight);
						((XamlUserType)_xamlType).AddEnumValue("Thin" , global::Telerik.UI.Xaml.Controls.Input.FontWeightName.Thin);
					}
					break;

				case 35 /* FontStyle */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Normal" , global::Windows.UI.Text.FontStyle.Normal);
						((XamlUserType)_xamlType).AddEnumValue("Oblique" , global::Windows.UI.Text.FontStyle.Oblique);
						((XamlUserType)_xamlType).AddEnumValue("Italic" , global::Windows.UI.Text.FontStyle.Italic);
					}
					break;

				case 36 /* CalendarCellStyle */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_36_CalendarCellStyle);
						(_xamlType as XamlUserType).AddMemberName("ContentStyle");
						(_xamlType as XamlUserType).AddMemberName("DecorationStyle");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 37 /* CalendarTimeRulerItemStyleSelector */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_37_CalendarTimeRulerItemStyleSelector);
						(_xamlType as XamlUserType).AddMemberName("VerticalLineStyle");
						(_xamlType as XamlUserType).AddMemberName("HorizontalLineStyle");
						(_xamlType as XamlUserType).AddMemberName("TimeLabelStyle");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 38 /* TimeSpan */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 39 /* SpecialSlotStyleSelector */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StyleSelector"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_39_SpecialSlotStyleSelector);
						(_xamlType as XamlUserType).AddMemberName("DefaultStyle");
						(_xamlType as XamlUserType).AddMemberName("ReadOnlyStyle");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 40 /* RadRadialMenu */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_40_RadRadialMenu);
						(_xamlType as XamlUserType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu.Items");
						(_xamlType as XamlUserType).AddMemberName("Items");
						(_xamlType as XamlUserType).AddMemberName("ShowToolTip");
						(_xamlType as XamlUserType).AddMemberName("IsOpen");
						(_xamlType as XamlUserType).AddMemberName("StartAngle");
						(_xamlType as XamlUserType).AddMemberName("InnerNavigationRadiusFactor");
						(_xamlType as XamlUserType).AddMemberName("InnerRadiusFactor");
						(_xamlType as XamlUserType).AddMemberName("OuterRadiusFactor");
						(_xamlType as XamlUserType).AddMemberName("ContentMenuBackgroundStyle");
						(_xamlType as XamlUserType).AddMemberName("NavigationMenuBackgroundStyle");
						(_xamlType as XamlUserType).AddMemberName("CommandService");
						(_xamlType as XamlUserType).AddMemberName("Commands");
						(_xamlType as XamlUserType).AddMemberName("TargetElement");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 41 /* Control */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
						(_xamlType as XamlUserType).AddMemberName("CurrentVisualState");
					}
					break;

				case 42 /* IEnumerable_1 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 43 /* ObservableCollection_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem>"));
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_43_ObservableCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 44 /* Collection_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_44_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_44_Collection;
					}
					break;

				case 45 /* RadialMenuItem */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_45_RadialMenuItem);
						(_xamlType as XamlUserType).SetContentPropertyName("Telerik.UI.Xaml.Controls.Primitives.RadialMenuItem.ChildItems");
						(_xamlType as XamlUserType).AddMemberName("ChildItems");
						(_xamlType as XamlUserType).AddMemberName("ToolTipContent");
						(_xamlType as XamlUserType).AddMemberName("CommandParameter");
						(_xamlType as XamlUserType).AddMemberName("IsEnabled");
						(_xamlType as XamlUserType).AddMemberName("Command");
						(_xamlType as XamlUserType).AddMemberName("ParentItem");
						(_xamlType as XamlUserType).AddMemberName("IsSelected");
						(_xamlType as XamlUserType).AddMemberName("GroupName");
						(_xamlType as XamlUserType).AddMemberName("Selectable");
						(_xamlType as XamlUserType).AddMemberName("Deselectable");
						(_xamlType as XamlUserType).AddMemberName("Header");
						(_xamlType as XamlUserType).AddMemberName("IconContent");
						(_xamlType as XamlUserType).AddMemberName("ContentSectorBackground");
					}
					break;

				case 46 /* Style */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
					}
					break;

				case 47 /* CommandServiceBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, null);
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 48 /* ServiceBase_1_CommandServiceBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 49 /* ServiceBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
					}
					break;

				case 50 /* AttachableObject_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
					}
					break;

				case 51 /* ControlCommandBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
						(_xamlType as XamlUserType).AddMemberName("Owner");
					}
					break;

				case 52 /* AttachableObjectCollection_2_ControlCommandBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_52_CommandCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 53 /* ObservableCollection_1_ControlCommandBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_53_AttachableObjectCollection;
					}
					break;

				case 54 /* Collection_1_ControlCommandBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_54_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_54_ObservableCollection;
					}
					break;

				case 55 /* Collection_1_ControlCommandBase_1_obj55_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_55_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_55_Collection;
					}
					break;

				case 56 /* AttachableObject_1_RadRadialMenu_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Primitives.RadRadialMenu>"));
					}
					break;

				case 57 /* Delegate */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 58 /* RadialMenuTriggerBehavior */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Windows.UI.Xaml.FrameworkElement>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_58_RadialMenuTriggerBehavior);
						(_xamlType as XamlUserType).AddMemberName("AttachTriggers");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 59 /* AttachableObject_1_Window_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
						(_xamlType as XamlUserType).AddMemberName("Owner");
					}
					break;

				case 60 /* RadialMenuAttachTriggers */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("None" , global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.None);
						((XamlUserType)_xamlType).AddEnumValue("PointerPressed" , global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PointerPressed);
						((XamlUserType)_xamlType).AddEnumValue("PointerOver" , global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PointerOver);
						((XamlUserType)_xamlType).AddEnumValue("Focused" , global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.Focused);
						((XamlUserType)_xamlType).AddEnumValue("PressedOrFocused" , global::Telerik.UI.Xaml.Controls.Primitives.RadialMenuAttachTriggers.PressedOrFocused);
					}
					break;

				case 61 /* BusyIndicatorAnimationAdapter */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_61_BusyIndicatorAnimationAdapter);
						(_xamlType as XamlUserType).AddMemberName("Animation");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 62 /* Storyboard */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 63 /* ExtendedGroupHeader */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.ListView.Primitives.ListViewGroupHeader"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_63_ExtendedGroupHeader);
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 64 /* ListViewGroupHeader */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadContentControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_64_ListViewGroupHeader);
						(_xamlType as XamlUserType).AddMemberName("IsExpanded");
						(_xamlType as XamlUserType).AddMemberName("IsFrozen");
					}
					break;

				case 65 /* RadContentControl */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_65_RadContentControl);
						(_xamlType as XamlUserType).AddMemberName("CurrentVisualState");
						(_xamlType as XamlUserType).AddMemberName("IsLoaded");
						(_xamlType as XamlUserType).AddMemberName("IsTemplateApplied");
						(_xamlType as XamlUserType).AddMemberName("IsFocused");
					}
					break;

				case 66 /* ItemList */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 67 /* RadListView */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Data.RadListView"));
						(_xamlType as XamlUserType).AddMemberName("EnableNativeFocus");
						(_xamlType as XamlUserType).AddMemberName("ListView");
						(_xamlType as XamlUserType).AddMemberName("VerticalScrollBarVisibility");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 68 /* RadControl */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_68_RadListView);
						(_xamlType as XamlUserType).AddMemberName("RealizedItemsBufferScale");
						(_xamlType as XamlUserType).AddMemberName("EmptyContent");
						(_xamlType as XamlUserType).AddMemberName("EmptyContentDisplayMode");
						(_xamlType as XamlUserType).AddMemberName("ItemTemplate");
						(_xamlType as XamlUserType).AddMemberName("ItemStyle");
						(_xamlType as XamlUserType).AddMemberName("ItemStyleSelector");
						(_xamlType as XamlUserType).AddMemberName("ItemTemplateSelector");
						(_xamlType as XamlUserType).AddMemberName("Orientation");
						(_xamlType as XamlUserType).AddMemberName("ListHeader");
						(_xamlType as XamlUserType).AddMemberName("ListFooter");
						(_xamlType as XamlUserType).AddMemberName("GroupHeaderTemplate");
						(_xamlType as XamlUserType).AddMemberName("GroupHeaderTemplateSelector");
						(_xamlType as XamlUserType).AddMemberName("GroupHeaderStyle");
						(_xamlType as XamlUserType).AddMemberName("GroupHeaderStyleSelector");
						(_xamlType as XamlUserType).AddMemberName("GroupHeaderDisplayMode");
						(_xamlType as XamlUserType).AddMemberName("CommandService");
						(_xamlType as XamlUserType).AddMemberName("IncrementalLoadingMode");
						(_xamlType as XamlUserType).AddMemberName("IncrementalLoadingBufferItemsCount");
						(_xamlType as XamlUserType).AddMemberName("DisabledStateOpacity");
						(_xamlType as XamlUserType).AddMemberName("IsBusyIndicatorEnabled");
						(_xamlType as XamlUserType).AddMemberName("ItemsSource");
						(_xamlType as XamlUserType).AddMemberName("LayoutDefinition");
						(_xamlType as XamlUserType).AddMemberName("SortDescriptors");
						(_xamlType as XamlUserType).AddMemberName("GroupDescriptors");
						(_xamlType as XamlUserType).AddMemberName("FilterDescriptors");
						(_xamlType as XamlUserType).AddMemberName("AggregateDescriptors");
						(_xamlType as XamlUserType).AddMemberName("Commands");
						(_xamlType as XamlUserType).AddMemberName("ScrollOffset");
						(_xamlType as XamlUserType).AddMemberName("CurrentItem");
						(_xamlType as XamlUserType).AddMemberName("EnsureCurrentItemIntoView");
						(_xamlType as XamlUserType).AddMemberName("IsSynchronizedWithCurrentItem");
						(_xamlType as XamlUserType).AddMemberName("ItemRemovedAnimation");
						(_xamlType as XamlUserType).AddMemberName("ItemAddedAnimation");
						(_xamlType as XamlUserType).AddMemberName("ItemAnimationMode");
						(_xamlType as XamlUserType).AddMemberName("ItemCheckBoxPosition");
						(_xamlType as XamlUserType).AddMemberName("ItemCheckBoxStyle");
						(_xamlType as XamlUserType).AddMemberName("IsCheckModeActive");
						(_xamlType as XamlUserType).AddMemberName("ItemSwipeDirection");
						(_xamlType as XamlUserType).AddMemberName("IsPullToRefreshEnabled");
						(_xamlType as XamlUserType).AddMemberName("PullToRefreshScrollMode");
						(_xamlType as XamlUserType).AddMemberName("IsPullToRefreshActive");
						(_xamlType as XamlUserType).AddMemberName("IsItemReorderEnabled");
						(_xamlType as XamlUserType).AddMemberName("ReorderMode");
						(_xamlType as XamlUserType).AddMemberName("SelectedItems");
						(_xamlType as XamlUserType).AddMemberName("SelectedItem");
						(_xamlType as XamlUserType).AddMemberName("SelectionMode");
						(_xamlType as XamlUserType).AddMemberName("ItemSwipeThreshold");
						(_xamlType as XamlUserType).AddMemberName("ItemSwipeOffset");
						(_xamlType as XamlUserType).AddMemberName("IsActionOnSwipeEnabled");
						(_xamlType as XamlUserType).AddMemberName("SwipeActionContent");
					}
					break;

				case 69 /* FormsListViewControlBase */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.XamarinForms.DataControls.FormsListViewControlBase"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 70 /* RadView1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.XamarinForms.Common.RadView"));
					}
					break;

				case 71 /* View */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.View"));
					}
					break;

				case 72 /* VisualElement */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.VisualElement"));
					}
					break;

				case 73 /* NavigableElement */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.NavigableElement"));
					}
					break;

				case 74 /* Element */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.Element"));
					}
					break;

				case 75 /* BindableObject */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.BindableObject"));
					}
					break;

				case 76 /* Object_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
					}
					break;

				case 77 /* Boolean_1 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 78 /* EmptyContentDisplayMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("None" , global::Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.None);
						((XamlUserType)_xamlType).AddEnumValue("DataSourceNull" , global::Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceNull);
						((XamlUserType)_xamlType).AddEnumValue("DataSourceEmpty" , global::Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.DataSourceEmpty);
						((XamlUserType)_xamlType).AddEnumValue("Always" , global::Telerik.UI.Xaml.Controls.Data.EmptyContentDisplayMode.Always);
					}
					break;

				case 79 /* Object_5 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 80 /* ListViewGroupHeaderDisplayMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Frozen" , global::Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Frozen);
						((XamlUserType)_xamlType).AddEnumValue("Scrollable" , global::Telerik.UI.Xaml.Controls.Data.ListViewGroupHeaderDisplayMode.Scrollable);
					}
					break;

				case 81 /* CommandServiceBase_1_RadListView_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.CommandServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 82 /* ServiceBase_1_CommandServiceBase_1_obj82_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.ServiceBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
					}
					break;

				case 83 /* AttachableObject_1_RadListView_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
					}
					break;

				case 84 /* ControlCommandBase_1_RadListView_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.RadDependencyObject"));
						(_xamlType as XamlUserType).AddMemberName("Owner");
					}
					break;

				case 85 /* BatchLoadingMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Auto" , global::Telerik.Core.Data.BatchLoadingMode.Auto);
						((XamlUserType)_xamlType).AddEnumValue("Explicit" , global::Telerik.Core.Data.BatchLoadingMode.Explicit);
					}
					break;

				case 86 /* ViewModelBase */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 87 /* ObservableCollection_1_DataDescriptor_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
					}
					break;

				case 88 /* DataDescriptorCollection_1_SortDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_88_SortDescriptorCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 89 /* ObservableCollection_1_SortDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.SortDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_89_DataDescriptorCollection;
					}
					break;

				case 90 /* Collection_1_DataDescriptor_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.SortDescriptorBase>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_90_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_90_ObservableCollection;
					}
					break;

				case 91 /* Collection_1_DataDescriptor_1_obj91 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_91_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_91_Collection;
					}
					break;

				case 92 /* OrderedDescriptor */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
						(_xamlType as XamlUserType).AddMemberName("Comparer");
					}
					break;

				case 93 /* DataDescriptor */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
						(_xamlType as XamlUserType).AddMemberName("SortOrder");
					}
					break;

				case 94 /* ViewModelBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Core.ViewModelBase"));
					}
					break;

				case 95 /* IComparer_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, null);
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 96 /* SortOrder */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Ascending" , global::Telerik.Data.Core.SortOrder.Ascending);
						((XamlUserType)_xamlType).AddEnumValue("Descending" , global::Telerik.Data.Core.SortOrder.Descending);
					}
					break;

				case 97 /* DataDescriptorCollection_1_GroupDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_97_GroupDescriptorCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 98 /* ObservableCollection_1_GroupDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.GroupDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_98_DataDescriptorCollection;
					}
					break;

				case 99 /* Collection_1_GroupDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.GroupDescriptorBase>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_99_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_99_ObservableCollection;
					}
					break;

				case 100 /* Collection_1_GroupDescriptorBase_1_obj100 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_100_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_100_Collection;
					}
					break;

				case 101 /* OrderedDescriptor_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.OrderedDescriptor"));
						(_xamlType as XamlUserType).AddMemberName("DisplayContent");
					}
					break;

				case 102 /* DataDescriptorCollection_1_FilterDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_102_FilterDescriptorCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 103 /* ObservableCollection_1_FilterDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.FilterDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_103_DataDescriptorCollection;
					}
					break;

				case 104 /* Collection_1_FilterDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.FilterDescriptorBase>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_104_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_104_ObservableCollection;
					}
					break;

				case 105 /* Collection_1_FilterDescriptorBase_1_obj105 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_105_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_105_Collection;
					}
					break;

				case 106 /* FilterDescriptor */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
					}
					break;

				case 107 /* DataDescriptorCollection_1_AggregateDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptorCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_107_AggregateDescriptorCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 108 /* ObservableCollection_1_AggregateDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_108_DataDescriptorCollection;
					}
					break;

				case 109 /* Collection_1_AggregateDescriptorBase_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.Data.Core.AggregateDescriptorBase>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_109_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_109_ObservableCollection;
					}
					break;

				case 110 /* Collection_1_AggregateDescriptorBase_1_obj110 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_110_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_110_Collection;
					}
					break;

				case 111 /* AggregateDescriptor */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.Data.Core.DataDescriptor"));
					}
					break;

				case 112 /* AttachableObjectCollection_2_ControlCommandBase_1_obj112 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObjectCollection`2<Telerik.UI.Xaml.Controls.Data.RadListView, Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_112_CommandCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 113 /* ObservableCollection_1_ControlCommandBase_1_obj113 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_113_AttachableObjectCollection;
					}
					break;

				case 114 /* Collection_1_ControlCommandBase_1_obj114 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Telerik.UI.Xaml.Controls.Primitives.ControlCommandBase`1<Telerik.UI.Xaml.Controls.Data.RadListView>>"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_114_ObservableCollection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_114_ObservableCollection;
					}
					break;

				case 115 /* Collection_1_ControlCommandBase_1_obj115 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_115_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_115_Collection;
					}
					break;

				case 116 /* AttachableObject_1_RadListView_1_obj116 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Primitives.AttachableObject`1<Telerik.UI.Xaml.Controls.Data.RadListView>"));
					}
					break;

				case 117 /* ObservableCollection_1_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 118 /* ItemAnimationMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("None" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.None);
						((XamlUserType)_xamlType).AddEnumValue("PlayOnNewSource" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnNewSource);
						((XamlUserType)_xamlType).AddEnumValue("PlayOnAdd" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnAdd);
						((XamlUserType)_xamlType).AddEnumValue("PlayOnRemove" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnRemove);
						((XamlUserType)_xamlType).AddEnumValue("PlayOnSourceReset" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayOnSourceReset);
						((XamlUserType)_xamlType).AddEnumValue("PlayAll" , global::Telerik.UI.Xaml.Controls.Data.ItemAnimationMode.PlayAll);
					}
					break;

				case 119 /* CheckBoxPosition */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("BeforeItem" , global::Telerik.UI.Xaml.Controls.Data.ListView.CheckBoxPosition.BeforeItem);
						((XamlUserType)_xamlType).AddEnumValue("NextToItem" , global::Telerik.UI.Xaml.Controls.Data.ListView.CheckBoxPosition.NextToItem);
					}
					break;

				case 120 /* ListViewItemSwipeDirection */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Forward" , global::Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Forward);
						((XamlUserType)_xamlType).AddEnumValue("Backwards" , global::Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.Backwards);
						((XamlUserType)_xamlType).AddEnumValue("All" , global::Telerik.UI.Xaml.Controls.Data.ListViewItemSwipeDirection.All);
					}
					break;

				case 121 /* PullToRefreshScrollMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("ContentAndIndicator" , global::Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.ContentAndIndicator);
						((XamlUserType)_xamlType).AddEnumValue("IndicatorOnly" , global::Telerik.UI.Xaml.Controls.Data.ListView.PullToRefreshScrollMode.IndicatorOnly);
					}
					break;

				case 122 /* ListViewReorderMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Default" , global::Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Default);
						((XamlUserType)_xamlType).AddEnumValue("Handle" , global::Telerik.UI.Xaml.Controls.Data.ListViewReorderMode.Handle);
					}
					break;

				case 123 /* Collection_1_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
						((XamlUserType)_xamlType).CollectionAdd = VectorAdd_123_ObservableCollection;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 124 /* Collection_1_obj124_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_124_Collection);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_124_Collection;
					}
					break;

				case 125 /* DataControlsSelectionMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("None" , global::Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.None);
						((XamlUserType)_xamlType).AddEnumValue("Single" , global::Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Single);
						((XamlUserType)_xamlType).AddEnumValue("Multiple" , global::Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.Multiple);
						((XamlUserType)_xamlType).AddEnumValue("MultipleWithCheckBoxes" , global::Telerik.UI.Xaml.Controls.Data.ListView.DataControlsSelectionMode.MultipleWithCheckBoxes);
					}
					break;

				case 126 /* GridLength */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 127 /* RadAutoCompleteBox1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Input.RadAutoCompleteBox"));
						(_xamlType as XamlUserType).AddMemberName("AutoComplete");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 128 /* RadAutoCompleteBox */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadHeaderedControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_128_RadAutoCompleteBox);
						(_xamlType as XamlUserType).AddMemberName("Text");
						(_xamlType as XamlUserType).AddMemberName("FilterMode");
						(_xamlType as XamlUserType).AddMemberName("FilterComparisonMode");
						(_xamlType as XamlUserType).AddMemberName("FilterMemberPath");
						(_xamlType as XamlUserType).AddMemberName("DisplayMemberPath");
						(_xamlType as XamlUserType).AddMemberName("FilterStartThreshold");
						(_xamlType as XamlUserType).AddMemberName("FilterDelay");
						(_xamlType as XamlUserType).AddMemberName("FilterMemberProvider");
						(_xamlType as XamlUserType).AddMemberName("FilteredItems");
						(_xamlType as XamlUserType).AddMemberName("ItemsSource");
						(_xamlType as XamlUserType).AddMemberName("ItemTemplate");
						(_xamlType as XamlUserType).AddMemberName("ItemTemplateSelector");
						(_xamlType as XamlUserType).AddMemberName("AutosuggestFirstItem");
						(_xamlType as XamlUserType).AddMemberName("DropDownPlacement");
						(_xamlType as XamlUserType).AddMemberName("DropDownMaxHeight");
						(_xamlType as XamlUserType).AddMemberName("IsDropDownOpen");
						(_xamlType as XamlUserType).AddMemberName("Watermark");
						(_xamlType as XamlUserType).AddMemberName("WatermarkTemplate");
						(_xamlType as XamlUserType).AddMemberName("SelectedItem");
						(_xamlType as XamlUserType).AddMemberName("NoResultsContent");
						(_xamlType as XamlUserType).AddMemberName("IsNoResultsContentEnabled");
						(_xamlType as XamlUserType).AddMemberName("NoResultsContentTemplate");
						(_xamlType as XamlUserType).AddMemberName("IsClearButtonVisible");
						(_xamlType as XamlUserType).AddMemberName("SelectAllOnKeyboardFocus");
						(_xamlType as XamlUserType).AddMemberName("TextMatchHighlightStyle");
						(_xamlType as XamlUserType).AddMemberName("IsTextMatchHighlightEnabled");
					}
					break;

				case 129 /* RadHeaderedControl */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.RadControl"));
						(_xamlType as XamlUserType).AddMemberName("Header");
						(_xamlType as XamlUserType).AddMemberName("HeaderTemplate");
						(_xamlType as XamlUserType).AddMemberName("HeaderStyle");
					}
					break;

				case 130 /* RadView */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.XamarinForms.Common.RadView"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 131 /* AutoCompleteBoxFilterMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("StartsWith" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxFilterMode.StartsWith);
						((XamlUserType)_xamlType).AddEnumValue("Contains" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxFilterMode.Contains);
					}
					break;

				case 132 /* StringComparison */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("CurrentCulture" , global::System.StringComparison.CurrentCulture);
						((XamlUserType)_xamlType).AddEnumValue("CurrentCultureIgnoreCase" , global::System.StringComparison.CurrentCultureIgnoreCase);
						((XamlUserType)_xamlType).AddEnumValue("InvariantCulture" , global::System.StringComparison.InvariantCulture);
						((XamlUserType)_xamlType).AddEnumValue("InvariantCultureIgnoreCase" , global::System.StringComparison.InvariantCultureIgnoreCase);
						((XamlUserType)_xamlType).AddEnumValue("Ordinal" , global::System.StringComparison.Ordinal);
						((XamlUserType)_xamlType).AddEnumValue("OrdinalIgnoreCase" , global::System.StringComparison.OrdinalIgnoreCase);
					}
					break;

				case 133 /* ValueType */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.ValueType"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 134 /* MulticastDelegate */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.MulticastDelegate"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 135 /* Delegate_1_Object_0x1_String_0x2_Boolean_0x3 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Delegate"));
					}
					break;

				case 136 /* Object_6 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Object"));
					}
					break;

				case 137 /* ICommand_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, null);
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 138 /* AutoCompleteBoxPlacementMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Auto" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Auto);
						((XamlUserType)_xamlType).AddEnumValue("Top" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Top);
						((XamlUserType)_xamlType).AddEnumValue("Bottom" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.Bottom);
						((XamlUserType)_xamlType).AddEnumValue("None" , global::Telerik.UI.Xaml.Controls.Input.AutoCompleteBoxPlacementMode.None);
					}
					break;

				case 139 /* SuggestionItem */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Telerik.UI.Xaml.Controls.Input.AutoCompleteBox.SuggestionItem"));
						(_xamlType as XamlUserType).AddMemberName("HighlightFontSize");
						(_xamlType as XamlUserType).AddMemberName("HighlightForeground");
						(_xamlType as XamlUserType).AddMemberName("ImageSource");
						(_xamlType as XamlUserType).AddMemberName("IsTextMatchHighlightEnabled");
						(_xamlType as XamlUserType).AddMemberName("Text");
						(_xamlType as XamlUserType).AddMemberName("SuggestionItemTemplate");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 140 /* SuggestionItem_obj140 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListBoxItem"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_140_SuggestionItem);
					}
					break;

				case 141 /* GridLength_1 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 142 /* Element_1 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Xamarin.Forms.Element"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 143 /* ShellRenderer */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_143_ShellRenderer);
						(_xamlType as XamlUserType).AddMemberName("FlyoutBackgroundColor");
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;

				case 144 /* NavigationView */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_144_NavigationView);
						(_xamlType as XamlUserType).AddMemberName("IsTitleBarAutoPaddingEnabled");
						(_xamlType as XamlUserType).AddMemberName("IsSettingsVisible");
						(_xamlType as XamlUserType).AddMemberName("IsPaneVisible");
						(_xamlType as XamlUserType).AddMemberName("IsPaneToggleButtonVisible");
						(_xamlType as XamlUserType).AddMemberName("IsPaneOpen");
						(_xamlType as XamlUserType).AddMemberName("IsBackEnabled");
						(_xamlType as XamlUserType).AddMemberName("IsBackButtonVisible");
						(_xamlType as XamlUserType).AddMemberName("HeaderTemplate");
						(_xamlType as XamlUserType).AddMemberName("Header");
						(_xamlType as XamlUserType).AddMemberName("ExpandedModeThresholdWidth");
						(_xamlType as XamlUserType).AddMemberName("MenuItemContainerStyle");
						(_xamlType as XamlUserType).AddMemberName("ContentOverlay");
						(_xamlType as XamlUserType).AddMemberName("CompactPaneLength");
						(_xamlType as XamlUserType).AddMemberName("CompactModeThresholdWidth");
						(_xamlType as XamlUserType).AddMemberName("AutoSuggestBox");
						(_xamlType as XamlUserType).AddMemberName("MenuItemContainerStyleSelector");
						(_xamlType as XamlUserType).AddMemberName("AlwaysShowHeader");
						(_xamlType as XamlUserType).AddMemberName("ShoulderNavigationEnabled");
						(_xamlType as XamlUserType).AddMemberName("SelectionFollowsFocus");
						(_xamlType as XamlUserType).AddMemberName("SelectedItem");
						(_xamlType as XamlUserType).AddMemberName("PaneToggleButtonStyle");
						(_xamlType as XamlUserType).AddMemberName("PaneTitle");
						(_xamlType as XamlUserType).AddMemberName("PaneHeader");
						(_xamlType as XamlUserType).AddMemberName("PaneFooter");
						(_xamlType as XamlUserType).AddMemberName("PaneDisplayMode");
						(_xamlType as XamlUserType).AddMemberName("PaneCustomContent");
						(_xamlType as XamlUserType).AddMemberName("OverflowLabelMode");
						(_xamlType as XamlUserType).AddMemberName("OpenPaneLength");
						(_xamlType as XamlUserType).AddMemberName("MenuItemsSource");
						(_xamlType as XamlUserType).AddMemberName("MenuItemTemplateSelector");
						(_xamlType as XamlUserType).AddMemberName("MenuItemTemplate");
						(_xamlType as XamlUserType).AddMemberName("DisplayMode");
						(_xamlType as XamlUserType).AddMemberName("MenuItems");
						(_xamlType as XamlUserType).AddMemberName("SettingsItem");
						(_xamlType as XamlUserType).AddMemberName("TemplateSettings");
					}
					break;

				case 145 /* NavigationViewBackButtonVisible */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Collapsed" , global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
						((XamlUserType)_xamlType).AddEnumValue("Visible" , global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
						((XamlUserType)_xamlType).AddEnumValue("Auto" , global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
					}
					break;

				case 146 /* Double_1 */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 147 /* Thickness */:
					{
						_xamlType = new XamlSystemBaseType(_typeName, _type);
					}
					break;

				case 148 /* NavigationViewShoulderNavigationEnabled */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("WhenSelectionFollowsFocus" , global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
						((XamlUserType)_xamlType).AddEnumValue("Always" , global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
						((XamlUserType)_xamlType).AddEnumValue("Never" , global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
					}
					break;

				case 149 /* NavigationViewSelectionFollowsFocus */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Disabled" , global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
						((XamlUserType)_xamlType).AddEnumValue("Enabled" , global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
					}
					break;

				case 150 /* NavigationViewPaneDisplayMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Auto" , global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
						((XamlUserType)_xamlType).AddEnumValue("Left" , global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
						((XamlUserType)_xamlType).AddEnumValue("Top" , global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
						((XamlUserType)_xamlType).AddEnumValue("LeftCompact" , global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
						((XamlUserType)_xamlType).AddEnumValue("LeftMinimal" , global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
					}
					break;

				case 151 /* NavigationViewOverflowLabelMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("MoreLabel" , global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
						((XamlUserType)_xamlType).AddEnumValue("NoLabel" , global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
					}
					break;

				case 152 /* NavigationViewDisplayMode */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("System.Enum"));
						((XamlUserType)_xamlType).AddEnumValue("Minimal" , global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
						((XamlUserType)_xamlType).AddEnumValue("Compact" , global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
						((XamlUserType)_xamlType).AddEnumValue("Expanded" , global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
					}
					break;

				case 153 /* IList_obj153 */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, null);
                        ((XamlUserType)_xamlType).CollectionAdd = VectorAdd_153_IList;
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 154 /* DependencyObject */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
						(_xamlType as XamlUserType).SetIsReturnTypeStub();
					}
					break;

				case 155 /* ShellSectionRenderer */:
					{
						_xamlType = new XamlUserType(this, _typeName, _type, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
						((XamlUserType)_xamlType).Activator = new Activator(Activate_155_ShellSectionRenderer);
						(_xamlType as XamlUserType).SetIsBindable();
					}
					break;
            }
			return _xamlType;
        }
	}
}

#pragma warning restore 1591
