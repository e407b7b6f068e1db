namespace CRM.Tools.ODataQueryDesigner
{
    using System.Windows;

    /// <summary>
    /// Shows the designer page when the CRM page starts the application.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new Views.Designer();
        }
    }
}
