namespace Picons.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        #region フィールド

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());
        #endregion

        #region コンストラクタ

        public Settings()
        {
        }
        #endregion

        #region イベント ハンドラ

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode, DebuggerStepThrough]
        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode, DebuggerStepThrough]
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }
        #endregion

        #region プロパティ

        public static Settings Default
        {
            [DebuggerNonUserCode, DebuggerStepThrough]
            get
            {
                return defaultInstance;
            }
        }
        #endregion
    } 
} 
