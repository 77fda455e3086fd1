/*
 * Code-behind for a XAML user control; its constructor only loads the markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace PrismFactory.SoftwareFactory.Views.CreateModule
{
    /// <summary>
    /// Interaction logic for CreateModulePageView.xaml
    /// </summary>
    public partial class CreateModulePageView : UserControl
    {
        public CreateModulePageView()
		{
			this.InitializeComponent();
		}
    }
}
