/*
 * Forwards button clicks to the RecipesVM held in this control's DataContext. It adds a recipe
 * from two text inputs and saves or reads recipes through the view model's async file methods.
 */
using Przepisy.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Przepisy.Views
{
    /// <summary>
    /// Interaction logic for RecipeView.xaml
    /// </summary>
    public partial class RecipeView : UserControl
    {
        public RecipesVM vm
        {
            // Yields null when DataContext is unset or not a RecipesVM.
            get { return this.DataContext as RecipesVM; }
        }
        public RecipeView()
        {
            InitializeComponent();
        }

        private void ButtonAddRecipe_Click(object sender, RoutedEventArgs e)
        {
            // Both fields must be non-empty; otherwise the click does nothing and the typed text
            // stays.
            if (string.IsNullOrEmpty(InputName.Text) || string.IsNullOrEmpty(InputDescription.Text))
            {
                return;
            }

            vm.AddRecipe(InputName.Text, InputDescription.Text);
            // The inputs are cleared only after the recipe has been handed to the view model.
            InputName.Text = "";
            InputDescription.Text = "";
        }

        /// <summary>
        /// Event handlers must return void, so the save task is awaited here and the handler
        /// continues on the UI thread afterwards.
        /// </summary>
        private async void SaveFile_Click(object sender, RoutedEventArgs e)
        {
            await vm.SaveToFileAsync();
        }

        private async void ReadFile_Click(object sender, RoutedEventArgs e)
        {
            await vm.ReadFileAsync();
        }
    }
}
