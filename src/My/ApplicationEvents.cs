using System.Configuration;

namespace BraneVex.My
{
    internal partial class MyApplication
    {
        /// <summary>
        /// Mono's settings provider saves a setting that still holds its default value as empty
        /// text, which the margin boxes can't read back at the next start. Setting each value once
        /// before the Shutdown event's save makes it write the value itself.
        /// </summary>
        protected override void OnShutdown()
        {
            foreach (SettingsProperty setting in MySettingsProperty.Settings.Properties)
            {
                MySettingsProperty.Settings[setting.Name] = MySettingsProperty.Settings[setting.Name];
            }
            base.OnShutdown();
        }
    }
}
