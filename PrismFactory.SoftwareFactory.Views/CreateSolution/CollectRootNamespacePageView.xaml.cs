/*
 * Code-behind for a XAML user control whose constructor does nothing but load its markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{
    /// <summary>
    /// Interaction logic for CollectRootNamespacePageView.xaml
    /// </summary>
    public partial class CollectRootNamespacePageView : UserControl
    {
        public CollectRootNamespacePageView()
		{
			this.InitializeComponent();
		}
    }
}
