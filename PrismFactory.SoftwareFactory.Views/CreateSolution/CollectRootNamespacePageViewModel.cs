/*
 * Collects the root namespace for a new solution and derives four project names from it, keeping
 * every value in the shared IDictionaryService under the public key constants so other code can
 * read them by key. Setting RootNamespace stores it, recomputes the derived names through their
 * private setters and then raises its own change notice. Each private setter also announces its
 * matching Silverlight name, which is the stored name with a .Silverlight suffix. Only
 * RootNamespace is validated, with the namespace validator.
 */
using System.ComponentModel.Design;
using PrismFactory.SoftwareFactory.Views.Properties;
using PrismFactory.SoftwareFactory.Views.Validators;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{

    public class CollectRootNamespacePageViewModel : ViewModelBase
    {
        public const string RootNamespaceKey = "RootNamespace";
        public const string ShellProjectNameKey = "ShellProjectName";
        public const string InfrastructureProjectNameKey = "InfrastructureProjectName";
        public const string ShellTestProjectNameKey = "ShellTestProjectName";
        public const string InfrastructureTestProjectNameKey = "InfrastructureTestProjectName";

        private readonly IDictionaryService dictionaryService;

        /// <summary>
        /// Derived names are computed at once from whatever root namespace the dictionary already
        /// holds; a null value concatenates as empty, so the shell name becomes ".Shell".
        /// </summary>
        public CollectRootNamespacePageViewModel(IDictionaryService dictionaryService)
        {
            this.dictionaryService = dictionaryService;

            // Only the root namespace takes part in indexer checks and IsValid; the derived names
            // are never validated.
            ValidatedProperties = new[] {RootNamespaceKey};

            UpdateProjectNames();
        }

        public string RootNamespace
        {
            get { return (string)dictionaryService.GetValue(RootNamespaceKey); }
            set 
            { 
                dictionaryService.SetValue(RootNamespaceKey, value);
                // Names are rebuilt before the RootNamespace notice, so they are already stored
                // when bound controls refresh.
                UpdateProjectNames();
                OnPropertyChanged(RootNamespaceKey);
            }
        }

        public string ShellProjectName
        {
            get { return (string)dictionaryService.GetValue(ShellProjectNameKey); }
            private set
            {
                dictionaryService.SetValue(ShellProjectNameKey, value);
                OnPropertyChanged(ShellProjectNameKey);
                // The Silverlight name has no setter of its own, so its change is announced here,
                // where its source value changes.
                OnPropertyChanged("ShellProjectNameSilverlight");
            }
        }

        public string InfrastructureProjectName
        {
            get { return (string)dictionaryService.GetValue(InfrastructureProjectNameKey); }
            private set
            {
                dictionaryService.SetValue(InfrastructureProjectNameKey, value);
                OnPropertyChanged(InfrastructureProjectNameKey);
                OnPropertyChanged("InfrastructureProjectNameSilverlight");
            }
        }

        public string ShellTestProjectName
        {
            get { return (string)dictionaryService.GetValue(ShellTestProjectNameKey); }
            private set
            {
                dictionaryService.SetValue(ShellTestProjectNameKey, value);
                OnPropertyChanged(ShellTestProjectNameKey);
                OnPropertyChanged("ShellTestProjectNameSilverlight");
            }
        }

        public string InfrastructureTestProjectName
        {
            get { return (string)dictionaryService.GetValue(InfrastructureTestProjectNameKey); }
            private set
            {
                dictionaryService.SetValue(InfrastructureTestProjectNameKey, value);
                OnPropertyChanged(InfrastructureTestProjectNameKey);
                OnPropertyChanged("InfrastructureTestProjectNameSilverlight");
            }
        }

        public string ShellProjectNameSilverlight
        {
            get { return ShellProjectName + ".Silverlight"; }
        }

        public string InfrastructureProjectNameSilverlight
        {
            get { return InfrastructureProjectName + ".Silverlight"; }
        }

        public string ShellTestProjectNameSilverlight
        {
            get { return ShellTestProjectName + ".Silverlight"; }
        }

        public string InfrastructureTestProjectNameSilverlight
        {
            get { return InfrastructureTestProjectName + ".Silverlight"; }
        }

        /// <summary>
        /// Each Build method reads RootNamespace directly, so the order here only sets the order of
        /// notices. Example: root "My.App" gives My.App.Shell, My.App.Infrastructure,
        /// My.App.Shell.Tests and My.App.Infrastructure.Tests.
        /// </summary>
        private void UpdateProjectNames()
        {
            ShellProjectName = BuildShellProjectName();
            InfrastructureProjectName = BuildInfrastructureProjectName();
            ShellTestProjectName = BuildShellTestProjectName();
            InfrastructureTestProjectName = BuildInfrastructureTestProjectName();
        }

        private string BuildInfrastructureProjectName()
        {
            return RootNamespace + ".Infrastructure";
        }

        private string BuildShellProjectName()
        {
            return RootNamespace + ".Shell";
        }

        /// <summary>
        /// Built from the project name builder rather than the stored value, so the test name does
        /// not depend on assignment order.
        /// </summary>
        private string BuildInfrastructureTestProjectName()
        {
            return BuildInfrastructureProjectName() + ".Tests";
        }

        private string BuildShellTestProjectName()
        {
            return BuildShellProjectName() + ".Tests";
        }

        /// <summary>
        /// Called by ViewModelBase.GetValidationError with error null; leaving it null means valid.
        /// The message shown comes from the resources, not from the validator's own template.
        /// </summary>
        protected override void DoPropertyValidation(string propertyName, ref string error)
        {
            switch (propertyName)
            {
                case RootNamespaceKey:
                    var namespaceValidator = new NamespaceValidator();
                    if (!namespaceValidator.Validate(RootNamespace).IsValid)
                        error = Resources.InvalidNamespace;
                    break;
            }
        }
    }
}
