/*
 * Holds the user control for the view-classes page and the view model that gathers the names for a
 * new view. Setting ViewName stores it in the shared IDictionaryService and rebuilds the
 * interface, view model, view model interface and test class names from it. Each of those names
 * goes through its public setter, which stores it and raises a notice. They can also be set on
 * their own, but the next ViewName change overwrites them. Only ViewName is validated, as a C#
 * identifier.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Controls;

namespace PrismFactory.SoftwareFactory.Views.GenerateViewClasses
{
	/// <summary>
	/// Interaction logic for GenerateViewClassesPageView.xaml
	/// </summary>
	public partial class GenerateViewClassesPageView : UserControl
	{
        public GenerateViewClassesPageView()
		{
			this.InitializeComponent();
		}
	}

	public class GenerateViewClassesPageViewModel : ViewModelBase
    {
        public const string ViewNameKey = "ViewName";
        public const string ViewInterfaceNameKey = "ViewInterfaceName";
        public const string ViewModelNameKey = "ViewModelName";
        public const string ViewModelInterfaceNameKey = "ViewModelInterfaceName";
        public const string ViewModelTestClassNameKey = "ViewModelTestClassName";
        public const string GenerateCodeTemplatesKey = "GenerateCodeTemplates";
        private readonly IDictionaryService dictionaryService;
        private readonly IServiceProvider serviceProvider;

        public GenerateViewClassesPageViewModel(IDictionaryService dictionaryService, IServiceProvider serviceProvider)
        {
            this.dictionaryService = dictionaryService;
            this.serviceProvider = serviceProvider;

            // Calling BuildClassNames here replaces any derived names already in the dictionary
            // with ones built from the stored view name.
            ValidatedProperties = new[] { ViewNameKey };

            BuildClassNames();
        }

        public string ViewName
        {
            get { return (string)dictionaryService.GetValue(ViewNameKey); }
            set
            {
                dictionaryService.SetValue(ViewNameKey, value);
                BuildClassNames();
                OnPropertyChanged(ViewNameKey);
            }
        }

        public string ViewInterfaceName
        {
            get { return (string)dictionaryService.GetValue(ViewInterfaceNameKey); }
            set 
            { 
                dictionaryService.SetValue(ViewInterfaceNameKey, value);
                OnPropertyChanged(ViewInterfaceNameKey);
            }
        }

        public string ViewModelName
        {
            get { return (string)dictionaryService.GetValue(ViewModelNameKey); }
            set 
            { 
                dictionaryService.SetValue(ViewModelNameKey, value); 
                OnPropertyChanged(ViewModelNameKey);
            }
        }

        public string ViewModelInterfaceName
        {
            get { return (string)dictionaryService.GetValue(ViewModelInterfaceNameKey); }
            set 
            { 
                dictionaryService.SetValue(ViewModelInterfaceNameKey, value);
                OnPropertyChanged(ViewModelInterfaceNameKey);
            }
        }


        public string ViewModelTestClassName
        {
            get { return (string)dictionaryService.GetValue(ViewModelTestClassNameKey); }
            set 
            { 
                dictionaryService.SetValue(ViewModelTestClassNameKey, value);
                OnPropertyChanged(ViewModelTestClassNameKey);
            }
        }

        /// <summary>
        /// The unboxing cast throws if the dictionary holds no bool under this key, for example
        /// when GetValue returns null.
        /// </summary>
        public bool GenerateCodeTemplates
        {
            get { return (bool)dictionaryService.GetValue(GenerateCodeTemplatesKey); }
            set 
            { 
                dictionaryService.SetValue(GenerateCodeTemplatesKey, value);
                OnPropertyChanged(GenerateCodeTemplatesKey);
            }
        }

        /// <summary>
        /// The validator asks the C# code provider whether the name is a valid identifier; its own
        /// message is not used, only the resource text.
        /// </summary>
        protected override void DoPropertyValidation(string propertyName, ref string error)
        {
            switch (propertyName)
            {
                case ViewNameKey:
                    var viewNameValidator = new Validators.IdentifierValidator();
                    if (!viewNameValidator.Validate(ViewName).IsValid)
                        error = Properties.Resources.InvalidIdentifier;
                    break;
            }
        }

        /// <summary>
        /// Example: view name "Orders" gives IOrders, OrdersModel, IOrdersModel and
        /// OrdersModelFixture. ViewModelName must be set before the two names that read it back
        /// from the dictionary. A null view name gives I, Model, IModel and ModelFixture.
        /// </summary>
        private void BuildClassNames()
        {
            ViewInterfaceName = "I" + ViewName;
            ViewModelName = ViewName + "Model";
            ViewModelInterfaceName = "I" + ViewModelName;
            ViewModelTestClassName = ViewModelName + "Fixture";
        }
    }
}
