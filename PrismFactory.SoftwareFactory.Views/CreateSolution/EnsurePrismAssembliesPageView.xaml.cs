/*
 * Code-behind for the page where the user picks the Prism assembly folders for desktop and
 * Silverlight. Each button opens a folder browser that writes the chosen folder into its matching
 * text box. When the control loads, both boxes are prefilled from per-user registry values,
 * replacing any text they already hold.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using DialogResult = System.Windows.Forms.DialogResult;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{
    /// <summary>
    /// Interaction logic for EnsurePrismAssembliesPageView.xaml
    /// </summary>
    public partial class EnsurePrismAssembliesPageView : UserControl
    {
        public EnsurePrismAssembliesPageView()
		{
			this.InitializeComponent();
		}

        private void OnPrismAssembliesForDesktopButtonClick(object sender, RoutedEventArgs e)
        {
            OpenFolderBrowserDialog("Please select the folder where to find the needed Prism assemblies for Desktop.", prismAssembliesPathDesktopTextBox);
        }

        private void OnPrismAssembliesForSilverlightButtonClick(object sender, RoutedEventArgs e)
        {
            OpenFolderBrowserDialog("Please select the folder where to find the needed Prism assemblies for Silverlight.", prismAssembliesPathSilverlightTextBox);
        }

        /// <summary>
        /// Starts the dialog at the box's current text when there is some; on any result other than
        /// OK the box keeps its text. New folders cannot be created from the dialog.
        /// </summary>
        private static void OpenFolderBrowserDialog(string description, TextBox textBox)
        {
            var folderBrowserDialog = new FolderBrowserDialog
                                          {
                                              Description = description,
                                              ShowNewFolderButton = false
                                          };
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                folderBrowserDialog.SelectedPath = textBox.Text;
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        /// <summary>
        /// Registry.GetValue returns the empty default when the value is missing but the key
        /// exists, and null when the key itself is missing, which then sets Text to null.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            prismAssembliesPathDesktopTextBox.Text = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\aldeto", "DefaultPrismAssembliesPathWpf", string.Empty);
            prismAssembliesPathSilverlightTextBox.Text = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\aldeto", "DefaultPrismAssembliesPathSilverlight", string.Empty);
        }
    }
}
