namespace WindowsApplication1.My {
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static bool addedHandler;
        
        private static object addedHandlerLockObject = new object();

        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        
        #region My.Settings Auto-Save Functionality
        #region " My.Settings Auto-Save Functionality "
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private static void AutoSaveSettings(global::System.Object sender, global::System.EventArgs e)
    {
        if (global::WindowsApplication1.My.MyProject.Application.SaveMySettingsOnExit)
        {
            global::WindowsApplication1.My.MySettingsProperty.Settings.Save();
        }
    }
		#endregion
		#endregion
		
		public static MySettings Default {
			get {
				
				#region My.Settings Auto-Save Functionality
				#region " My.Settings Auto-Save Functionality "
    if (!addedHandler) {
        lock(addedHandlerLockObject) {
            if (!addedHandler) {
                global::WindowsApplication1.My.MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(MySettings.AutoSaveSettings);
                addedHandler = true;
            }
        }
    }
				#endregion
				#endregion
				return defaultInstance;
			}
		}
	}
}
