namespace CYLATRO.WMS.MobileApp.Xamarin.UWP.App_UWP_XamlTypeInfo {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 0.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider {
        private string[] _typeNameTable = null;
        
        private global::System.Type[] _typeTable = null;
        
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders = null;
        
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type) {
            global::Windows.UI.Xaml.Markup.IXamlType result;
            lock (this._xamlTypeCacheByType) {
                if (this._xamlTypeCacheByType.TryGetValue(type, out result)) {
                    return result;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex != -1) {
                    result = CreateXamlType(typeIndex);
                }
                XamlUserType xut = result as XamlUserType;
                if ((result == null) || ((xut != null) 
                            && (xut.IsReturnTypeStub && (xut.IsLocalType != true)))) {
                    global::Windows.UI.Xaml.Markup.IXamlType otherTypeResult = this.CheckOtherMetadataProvidersForType(type);
                    if (otherTypeResult != null) {
                        if ((otherTypeResult.IsConstructible || (result == null))) {
                            result = otherTypeResult;
                        }
                    }
                }
                if (result != null) {
                    this._xamlTypeCacheByName.Add(result.FullName, result);
                    this._xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }
        
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName) {
            if (string.IsNullOrEmpty(typeName)) {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlType result;
            lock (this._xamlTypeCacheByType) {
                if (this._xamlTypeCacheByName.TryGetValue(typeName, out result)) {
                    return result;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1) {
                    result = CreateXamlType(typeIndex);
                }
                XamlUserType xut = result as XamlUserType;
                if ((result == null) || ((xut != null) 
                            && (xut.IsReturnTypeStub && (xut.IsLocalType != true)))) {
                    global::Windows.UI.Xaml.Markup.IXamlType otherTypeResult = this.CheckOtherMetadataProvidersForName(typeName);
                    if (otherTypeResult != null) {
                        if ((otherTypeResult.IsConstructible || (result == null))) {
                            result = otherTypeResult;
                        }
                    }
                }
                if (result != null) {
                    this._xamlTypeCacheByName.Add(result.FullName, result);
                    this._xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }
        
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName) {
            if (string.IsNullOrEmpty(longMemberName)) {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlMember result;
            lock (this._xamlMembers) {
                if (this._xamlMembers.TryGetValue(longMemberName, out result)) {
                    return result;
                }
                result = CreateXamlMember(longMemberName);
                if (result != null) {
                    _xamlMembers.Add(longMemberName, result);
                }
            }
            return result;
        }
    }
}
