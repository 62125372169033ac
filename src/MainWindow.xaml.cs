/*
 * Gives the main window a fresh RecipesVM as its DataContext whenever the recipe view handler
 * runs.
 */
using System.Windows;
using Przepisy.ViewModels;

namespace Przepisy
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void RecipeView_Clicked(object sender, RoutedEventArgs e)
        {
            // Each call creates a new view model, so any recipes held by the previous one are no
            // longer bound.
            this.DataContext = new RecipesVM();
        }
    }
}
