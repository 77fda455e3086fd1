/*
 * Keeps a module namespace for a page in a shared dictionary service under one key and reports an
 * error when a namespace validator rejects it. The property reads and writes straight through the
 * service, so other holders of the same service see the same value. Setting it raises a change
 * notification under that key.
 */
using PrismFactory.SoftwareFactory.Views.Properties;
using System.Windows.Forms;
namespace PrismFactory.SoftwareFactory.Views.CreateModule
{
    public class CreateModulePageViewModel : ViewModelBase
    {
        public const string ModuleNamespaceKey = "ModuleNamespace";

        readonly System.ComponentModel.Design.IDictionaryService dictionaryService;
        
        public CreateModulePageViewModel(System.ComponentModel.Design.IDictionaryService dictionaryService)
        {
           
            this.dictionaryService = dictionaryService;
			// Lists the one property name that DoPropertyValidation checks.
			this.ValidatedProperties = new string[] {
					ModuleNamespaceKey };
        }
		
        public string ModuleNamespace
        {
            get
            {
				return (string)dictionaryService.GetValue(ModuleNamespaceKey);
            }
            set
            {
				dictionaryService.SetValue(ModuleNamespaceKey, value);
                OnPropertyChanged(ModuleNamespaceKey);
            }
        }
	    protected override void DoPropertyValidation(string propertyName, ref string error)
        {
            switch (propertyName)
            {
                case ModuleNamespaceKey:
                    Validators.NamespaceValidator validator = new Validators.NamespaceValidator();
                    // Any rejection overwrites error with the resource message; a valid value
                    // leaves error as it was passed in.
                    if (!validator.Validate(this.ModuleNamespace).IsValid)
                        error = Properties.Resources.InvalidNamespace;

                    break;
                default:
                    break;
             }
        }
    }
}
