/*
 * Runs each test in its own new temporary directory made current for the process, because
 * RecipesVM reads and writes a relative file name. xUnit builds a new instance for every test, so
 * the constructor and Dispose give each test an empty directory and then restore the previous one
 * and delete it.
 */
using Przepisy.Models;
using Przepisy.ViewModels;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Przepisy.Tests
{
    public class RecipesVMTests : IDisposable
    {
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random name keeps each test instance's file apart from files left by other runs.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public RecipesVMTests()
        {
            Directory.CreateDirectory(directory);
            Directory.SetCurrentDirectory(directory);
        }

        public void Dispose()
        {
            // The previous directory is made current again before the deletion, so the process is
            // no longer inside the directory being removed.
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(directory, true);
        }

        [Fact]
        public void AddRecipe_AppendsInOrder()
        {
            RecipesVM vm = new RecipesVM();

            vm.AddRecipe("Pierogi", "Ciasto i farsz");
            vm.AddRecipe("Bigos", "Kapusta");

            Assert.Equal(new[] { "Pierogi", "Bigos" }, vm.Recipes.Select(r => r.Name));
            Assert.Equal(new[] { "Ciasto i farsz", "Kapusta" }, vm.Recipes.Select(r => r.Description));
        }

        [Fact]
        public async Task SavedRecipes_ReadBackIntoAnotherVM_ReplaceItsList()
        {
            RecipesVM saved = new RecipesVM();
            // Letters outside ASCII check that text survives the writer's and reader's default
            // encoding.
            saved.AddRecipe("Żurek", "Zakwas, kiełbasa, jajko");
            saved.AddRecipe("Naleśniki", "");
            await saved.SaveToFileAsync();

            RecipesVM read = new RecipesVM();
            // This recipe is not in the file, so its absence afterwards shows reading replaces the
            // list instead of appending.
            read.AddRecipe("Stary", "Przepis");
            await read.ReadFileAsync();

            Assert.Equal(new[] { "Żurek", "Naleśniki" }, read.Recipes.Select(r => r.Name));
            Assert.Equal(new[] { "Zakwas, kiełbasa, jajko", "" }, read.Recipes.Select(r => r.Description));
        }

        [Fact]
        public async Task ReadFile_WithNoFile_LeavesListAsItWas()
        {
            RecipesVM vm = new RecipesVM();
            vm.AddRecipe("Pierogi", "Ciasto i farsz");

            // The new directory holds no recipes file, so this takes the early return.
            await vm.ReadFileAsync();

            Recipe recipe = Assert.Single(vm.Recipes);
            Assert.Equal("Pierogi", recipe.Name);
            Assert.Equal("Ciasto i farsz", recipe.Description);
        }
    }
}
