namespace Picons.Properties
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        #region フィールド

        private static ResourceManager resourceMan;
        #endregion

        #region プロパティ

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Picons.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// pop_info の tools_id として getSqlPiconInfo に渡される既定のツール ID。
        /// </summary>
        internal static string _ToolID_Default
        {
            get
            {
                return ResourceManager.GetString("_ToolID_Default");
            }
        }
        #endregion
    } 
} 
