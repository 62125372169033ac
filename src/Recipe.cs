/*
 * Holds a recipe's name and description. Every assignment to either property raises
 * PropertyChanged with that property's name, so bound WPF controls refresh when a value changes.
 */
using System.ComponentModel;

namespace Przepisy
{

    namespace Models
    {
        public class Recipe : INotifyPropertyChanged
        {
            private string name;
            private string description;
            public string Name { get { return name; } set { name = value; PropertyChange("Name"); } }
            public string Description { get { return description; } set { description = value; PropertyChange("Description"); } }

            /// <summary>
            /// Assigns through the properties rather than the fields, so the change events fire,
            /// though nothing can be subscribed yet during construction.
            /// </summary>
            public Recipe(string name, string description)
            {
                Name = name;
                Description = description;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null-conditional invoke skips raising the event when no handler is attached.
            /// </summary>
            private void PropertyChange(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

        }

    }

}
