using global::System;
using global::System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;
using global::System.Reflection;

namespace BraneVex.My
{
    internal partial class MyApplication
    {
        [STAThread]
        [DebuggerHidden]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static void Main(string[] Args)
        {
            try
            {
                // This has to run before any window is created, or Windows Forms throws.
                global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            }
            finally
            {
            }
            // Run applies the single-instance and shutdown settings set in the constructor.
            MyProject.Application.Run(Args);
        }

        private void MyApplication_Startup(object sender, Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
            AppDomain.CurrentDomain.SetData("APP_NO_LOCAL", "");
            AppDomain.CurrentDomain.SetData("SHADOW_PATH", "");
            System.Reflection.MethodInfo updateContextProperty = typeof(AppDomainSetup).GetMethod("UpdateContextPropertyPrivateAppDomain", BindingFlags.Static | BindingFlags.NonPublic);
            System.Reflection.MethodInfo getActivationContextData = typeof(AppDomain).GetMethod("GetActivationContextData", BindingFlags.Instance | BindingFlags.NonPublic);
            // Each key is written through SetData and again through the non-public method, so both
            // stores hold the same value. GetMethod returns null when a member is missing (as under
            // Mono), and the ?. calls then skip it.
            updateContextProperty?.Invoke(null, new object[] { getActivationContextData?.Invoke(AppDomain.CurrentDomain, null), "APP_NO_LOCAL", "" });
            // The trailing semicolon ends a one-entry directory list built from the executable's
            // folder.
            AppDomain.CurrentDomain.SetData("APP_SHADOW_COPY_DIRS", global::System.Windows.Forms.Application.StartupPath + ";");
            updateContextProperty?.Invoke(null, new object[] { getActivationContextData?.Invoke(AppDomain.CurrentDomain, null), "APP_SHADOW_COPY_DIRS", global::System.Windows.Forms.Application.StartupPath + ";" });
        }
    }
}
