/*
 * Code-behind for a page where the user picks the folder that holds the Entlib assemblies. On
 * load, the path text box is filled from a per-user registry value. The browse button opens a
 * folder dialog that starts at the typed path and writes the chosen folder back into the same text
 * box.
 */
namespace PrismFactory.SoftwareFactory.Views.CreateSolution {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Forms;
    using Microsoft.Win32;
    
    public partial class EnsureEntlibAssembliesPathPageView : System.Windows.Controls.UserControl {
        public EnsureEntlibAssembliesPathPageView() {
            this.InitializeComponent();
        }

        private void OnEntlibAssembliesButtonClick(object sender, RoutedEventArgs e)
        {
            OpenFolderBrowserDialog("Please select the folder where to find the needed Entlib assemblies.", entlibAssembliesPathText);
        }

        private static void OpenFolderBrowserDialog(string description, System.Windows.Controls.TextBox textBox)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog
            {
                Description = description,
                ShowNewFolderButton = false
            };

            // With an empty box the dialog keeps its own default starting folder.
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                folderDialog.SelectedPath = textBox.Text;
            }

            // Cancelling leaves the text box unchanged.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = folderDialog.SelectedPath;
            }

            folderDialog.Dispose();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Registry.GetValue returns null if the registry key is absent, and string.Empty if
            // only the named value is absent.
            this.entlibAssembliesPathText.Text = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\aldeto", "DefaultEntlibAssembliesPath", string.Empty);
        }
    }
}
