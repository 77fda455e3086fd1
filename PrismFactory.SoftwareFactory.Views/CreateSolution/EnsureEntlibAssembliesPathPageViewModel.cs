/*
 * Keeps the Entlib assemblies folder in the shared IDictionaryService under
 * EntlibAssembliesPathKey and reports it invalid when the file system service says that path does
 * not exist.
 */
using System.ComponentModel.Design;
using PrismGuidancePackage.Views.Services;
using PrismFactory.SoftwareFactory.Views.Properties;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{
    public class EnsureEntlibAssembliesPathPageViewModel : ViewModelBase
    {
        public const string EntlibAssembliesPathKey = "EntlibAssembliesPath";
        private readonly IDictionaryService dictionaryService;
        private readonly IFileSystemService fileSystemService;

        public EnsureEntlibAssembliesPathPageViewModel(IDictionaryService dictionaryService, IFileSystemService fileSystemService)
        {
            this.dictionaryService = dictionaryService;
            this.fileSystemService = fileSystemService;

            // Registers the path as the only validated property, so IsValid and the indexer route
            // it to DoPropertyValidation.
            ValidatedProperties = new[] { EntlibAssembliesPathKey };
        }

        public string EntlibAssembliesPath
        {
            get
            {
                return (string)dictionaryService.GetValue(EntlibAssembliesPathKey);
            }
            set
            {
                dictionaryService.SetValue(EntlibAssembliesPathKey, value);
                OnPropertyChanged(EntlibAssembliesPathKey);
            }
        }

        protected override void DoPropertyValidation(string propertyName, ref string error)
        {
            switch (propertyName)
            {
                case EntlibAssembliesPathKey:
                    // The check runs on every indexer read or IsValid call, so a folder created or
                    // removed later changes the result without a new set.
                    if (!fileSystemService.PathExists(EntlibAssembliesPath))
                        error = Resources.InvalidPath;
                    break;
            }
        }
    }
}
