/*
 * Holds the application's designer-generated settings class, which exposes one shared instance
 * through Default.
 */
namespace TxtRead.Properties
{


    // 此类允许处理设置类的特定事件:
    //  SettingChanging 事件，该事件在更改设置之前引发。
    //  PropertyChanged 事件，该事件在更改设置之后引发。
    //  SettingsLoaded 事件，该事件在加载设置值之后引发。
    //  SettingsSaving 事件，该事件在保存设置值之前引发。
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the class is initialized, and wrapped by SettingsBase.Synchronized so
        /// that access to the settings values is synchronized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
