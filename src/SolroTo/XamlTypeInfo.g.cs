#pragma warning disable 1591

namespace SolroTo.SolroTo_XamlTypeInfo
{
    /// <summary>
    /// Main class for providing metadata for the app or library. The view uses only WinUI's own
    /// types, so every request is handed on to WinUI's controls provider.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2602")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.SolroToVtableClasses.SolroTo_SolroTo_XamlTypeInfo_XamlMetaDataProviderWinRTTypeDetails))]
    public sealed partial class XamlMetaDataProvider : global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider _controlsProvider;

        private global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider ControlsProvider =>
            _controlsProvider ??= new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            return ControlsProvider.GetXamlType(type);
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            return ControlsProvider.GetXamlType(fullName);
        }

        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return ControlsProvider.GetXmlnsDefinitions();
        }
    }
}

#pragma warning restore 1591
