/*
 * Holds the application object and the form instances, each created on first access. It starts the
 * program by running the application with Form1 as the main form, and closing Form1 ends the
 * program.
 */
namespace WindowsApplication1.My
{
    // The My.* objects that Visual Basic generates for a Windows Forms project.
    internal static class MyProject
    {
        private static MyApplication m_Application;
        private static MyForms m_Forms;

        internal static MyApplication Application
        {
            get { return m_Application ?? (m_Application = new MyApplication()); }
        }

        internal static MyForms Forms
        {
            get { return m_Forms ?? (m_Forms = new MyForms()); }
        }

        internal sealed class MyForms
        {
            private Form1 m_Form1;
            private Form2 m_Form2;

            public Form1 Form1
            {
                get { return m_Form1 = Create__Instance__(m_Form1); }
            }

            public Form2 Form2
            {
                get { return m_Form2 = Create__Instance__(m_Form2); }
            }

            /// <summary>
            /// Returns the stored form while it is alive, and a new one once it is null or
            /// disposed. The Form1 and Form2 getters store the result back, so after a form has
            /// been disposed, the next access yields a fresh instance with default state.
            /// </summary>
            private static T Create__Instance__<T>(T Instance) where T : System.Windows.Forms.Form, new()
            {
                if (Instance == null || Instance.IsDisposed)
                {
                    return new T();
                }
                return Instance;
            }
        }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }

    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.Form1;
        }

        [System.STAThread]
        internal static void Main(string[] Args)
        {
            // This call has to run before any window is created, which is why it comes before Run
            // builds the main form.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            MyProject.Application.Run(Args);
        }
    }
}
