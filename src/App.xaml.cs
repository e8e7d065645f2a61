/*
 * Picks the screen's view model from the first command-line argument and shows it in a new
 * MainWindow as its DataContext. For PricePresentation, a one-second timer also calls
 * UpdatePlacings. A missing or unknown argument shows a usage message and shuts the app down.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using ProjectorClient.ViewModels;

namespace ProjectorClient
{
    /// <summary>
    /// Starts the screen that the first command-line argument names.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            ProjectorClientViewModelBase viewModel;
            // With no arguments the switch gets null, which falls to the default case.
            switch (e.Args.Length > 0 ? e.Args[0] : null)
            {
                case "Round":
                    viewModel = new RoundViewModel();
                    break;
                case "Qualified":
                    viewModel = new QualifiedViewModel();
                    break;
                case "PricePresentation":
                    var pricePresentation = new PricePresentationViewModel();
                    // Placings appended to PricePresentation.txt come up one by one while the screen shows.
                    var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                    // DispatcherTimer raises Tick on the UI thread, so UpdatePlacings runs there
                    // once a second.
                    timer.Tick += (sender, args) => pricePresentation.UpdatePlacings();
                    timer.Start();
                    viewModel = pricePresentation;
                    break;
                case "GeneralText":
                    viewModel = new GeneralTextViewModel();
                    break;
                default:
                    MessageBox.Show("Name the screen to show: ProjectorClient.exe Round, Qualified, PricePresentation or GeneralText.", "ProjectorClient");
                    Shutdown();
                    // The return skips creating the window after Shutdown.
                    return;
            }

            new MainWindow { DataContext = viewModel }.Show();
        }
    }
}
