namespace CRM.Tools.ODataQueryDesigner.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;

    public partial class Designer : Page
    {
        /// <summary>
        /// The page's data context comes from MEFedMVVM's locator; its navigation hook does nothing.
        /// </summary>
        public Designer()
        {
            InitializeComponent();
        }

        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e) { }
    }
}
