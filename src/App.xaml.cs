/*
 * Main creates the App, sets Window1.xaml as its startup window through InitializeComponent, and
 * then Run shows it and starts the WPF message loop.
 */
namespace GateCreator {
    
    
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }
        
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
