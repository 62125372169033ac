/*
 * Keeps an observable list of recipes, writes it to a text file in the working directory, and
 * reads that file back into the list. SaveToFileAsync writes each recipe as a name line followed
 * by a description line, and ReadFileAsync depends on that exact pairing.
 */
using Przepisy.Models;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;

namespace Przepisy.ViewModels
{
    public class RecipesVM
    {
        /// <summary>
        /// Written to the working directory: a line for the name, then a line for the description,
        /// of each recipe in order.
        /// </summary>
        private const string FileName = "recipes.txt";

        public ObservableCollection<Recipe> Recipes { get; } = new ObservableCollection<Recipe>();

        public void AddRecipe(string name, string description)
        {
            Recipes.Add(new Recipe(name, description));
        }

        public async Task SaveToFileAsync()
        {
            // This StreamWriter constructor creates or overwrites the file, so each save replaces
            // the earlier contents rather than adding to them.
            using (StreamWriter writer = new StreamWriter(FileName))
            {
                foreach (Recipe recipe in Recipes)
                {
                    await writer.WriteLineAsync(recipe.Name);
                    // Reading back pairs lines two by two, so a value that contains a line break
                    // moves every later name and description out of place.
                    await writer.WriteLineAsync(recipe.Description);
                }
            }
        }

        public async Task ReadFileAsync()
        {
            if (!File.Exists(FileName))
            {
                return;
            }

            using (StreamReader reader = new StreamReader(FileName))
            {
                // The list is cleared only once the file is open, so a read that returns at the
                // missing-file check keeps the list as it was.
                Recipes.Clear();
                string name;
                while ((name = await reader.ReadLineAsync()) != null)
                {
                    // An empty description round-trips as an empty line; if the file ends after a
                    // name line, this returns null.
                    string description = await reader.ReadLineAsync();
                    Recipes.Add(new Recipe(name, description));
                }
            }
        }
    }
}
