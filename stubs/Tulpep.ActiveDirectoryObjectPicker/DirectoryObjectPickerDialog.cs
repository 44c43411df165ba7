// Stand-in for the Tulpep.ActiveDirectoryObjectPicker library: there is no directory to ask here, so the
// dialog says so and returns Cancel. Only the members the snap-in calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tulpep.ActiveDirectoryObjectPicker
{
    /// <summary>
    /// Imitates the picker's types; unlike the library, which opens the Windows object picker,
    /// ShowDialog here ignores all settings, shows a message and returns Cancel.
    /// </summary>
    [Flags]
    public enum ObjectTypes { None = 0, Users = 1, Groups = 2, Computers = 4 }

    [Flags]
    public enum Locations { None = 0, LocalComputer = 1, JoinedDomain = 2, All = 3 }

    public class DirectoryObject
    {
        public string Name { get; set; } = "";
        public string Path { get; set; } = "";
        public object[] FetchedAttributes { get; set; } = new object[0];
    }

    public class DirectoryObjectPickerDialog : IDisposable
    {
        public ObjectTypes AllowedObjectTypes { get; set; }
        public ObjectTypes DefaultObjectTypes { get; set; }
        public Locations AllowedLocations { get; set; }
        public Locations DefaultLocations { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowAdvancedView { get; set; }
        public List<string> AttributesToFetch { get; } = new List<string>();
        public DirectoryObject[] SelectedObjects { get; private set; } = new DirectoryObject[0];

        public DialogResult ShowDialog()
        {
            MessageBox.Show("No directory service is available on this machine to pick objects from.",
                "Select Groups", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return DialogResult.Cancel;
        }

        public void Dispose() { }
    }
}
