using System.Windows;

namespace ProjectorClient
{
    /// <summary>
    /// The projector window. Its DataContext is the screen's view model, which it shows through the
    /// DataTemplates in its resources.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
