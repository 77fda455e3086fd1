/*
 * Tracks the Prism assembly lists and folders for the WPF and Silverlight targets, all kept in the
 * shared IDictionaryService. Each list is read lazily from a semicolon-separated string in the
 * dictionary and turned into AssemblyItem entries. Setting a folder path stores it and marks every
 * entry by whether that file exists in the folder. Property validation requires both folders to
 * exist, and the global check fails while any listed file is flagged missing.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Linq;
using PrismGuidancePackage.Views.Services;
using PrismFactory.SoftwareFactory.Views.Properties;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{
    public class EnsurePrismAssembliesPageViewModel : ViewModelBase
    {
        public const string PrismAssembliesWpfKey = "PrismAssembliesWpf";
        public const string PrismAssembliesSilverlightKey = "PrismAssembliesSilverlight";
        public const string PrismAssembliesPathWpfKey = "PrismAssembliesPathWpf";
        public const string PrismAssembliesPathSilverlightKey = "PrismAssembliesPathSilverlight";
        private readonly IDictionaryService dictionaryService;
        private readonly IFileSystemService fileSystemService;
        /// <summary>
        /// Created on the first read of the matching property and never rebuilt, so later changes
        /// to the dictionary string are not picked up.
        /// </summary>
        private ObservableCollection<AssemblyItem> prismAssembliesWpf;
        private ObservableCollection<AssemblyItem> prismAssembliesSilverlight;

        public EnsurePrismAssembliesPageViewModel(IDictionaryService dictionaryService, IFileSystemService fileSystemService)
        {
            this.dictionaryService = dictionaryService;
            this.fileSystemService = fileSystemService;

            ValidatedProperties = new [] {PrismAssembliesPathWpfKey, PrismAssembliesPathSilverlightKey};
        }

        public ObservableCollection<AssemblyItem> PrismAssembliesWpf
        {
            get
            {
                // Because of the lazy fill, the first access, possibly from a path setter, reads
                // the assembly name list from the dictionary.
                if (prismAssembliesWpf == null)
                {
                    prismAssembliesWpf = new ObservableCollection<AssemblyItem>();
                    FillAssembliesInfoCollection(prismAssembliesWpf, PrismAssembliesWpfKey);
                }
                return prismAssembliesWpf;
            }
        }

        public ObservableCollection<AssemblyItem> PrismAssembliesSilverlight
        {
            get
            {
                if (prismAssembliesSilverlight == null)
                {
                    prismAssembliesSilverlight = new ObservableCollection<AssemblyItem>();
                    FillAssembliesInfoCollection(prismAssembliesSilverlight, PrismAssembliesSilverlightKey);
                }
                return prismAssembliesSilverlight;
            }
        }

        public string PrismAssembliesPathWpf
        {
            get 
            { 
                return (string)dictionaryService.GetValue(PrismAssembliesPathWpfKey);
            }
            set 
            { 
                dictionaryService.SetValue(PrismAssembliesPathWpfKey, value);
                // Flags are refreshed only here, so files added to or removed from the folder
                // later are not reflected until the path is set again.
                SetAssembliesExistenceFlag(PrismAssembliesWpf, PrismAssembliesPathWpf);
                OnPropertyChanged(PrismAssembliesPathWpfKey);
            }
        }

        public string PrismAssembliesPathSilverlight
        {
            get 
            { 
                return (string)dictionaryService.GetValue(PrismAssembliesPathSilverlightKey);
            }
            set 
            { 
                dictionaryService.SetValue(PrismAssembliesPathSilverlightKey, value);
                SetAssembliesExistenceFlag(PrismAssembliesSilverlight, PrismAssembliesPathSilverlight);
                OnPropertyChanged(PrismAssembliesPathSilverlightKey);
            }
        }

        private void SetAssembliesExistenceFlag(System.Collections.Generic.IEnumerable<AssemblyItem> coll, string path)
        {
            foreach (var item in coll)
	        {
                // A null path makes Path.Combine throw ArgumentNullException. Example: path
                // C:\Prism and name X.dll checks C:\Prism\X.dll.
                item.Exists = fileSystemService.FileExists(System.IO.Path.Combine(path, item.Name));
	        }
        }

        /// <summary>
        /// Example: "A.dll;B.dll" yields two items with Exists false. Split keeps empty pieces, so
        /// a trailing semicolon adds an item with an empty name; an empty or missing value leaves
        /// the list empty.
        /// </summary>
        private void FillAssembliesInfoCollection(ObservableCollection<AssemblyItem> coll, string assembliesKey)
        {
            var assemblyNames = (string)dictionaryService.GetValue(assembliesKey);
            if (!string.IsNullOrEmpty(assemblyNames))
            {
                var names = assemblyNames.Split(new[]{';'});
                foreach (var name in names)
                {
                    coll.Add(new AssemblyItem { Name = name });
                }
            }
        }

        protected override void DoPropertyValidation(string propertyName, ref string error)
        {
            switch (propertyName)
            {
                case PrismAssembliesPathWpfKey:
                    if (!fileSystemService.PathExists(PrismAssembliesPathWpf))
                        error = Resources.InvalidPath;
                    break;
                case PrismAssembliesPathSilverlightKey:
                    if (!fileSystemService.PathExists(PrismAssembliesPathSilverlight))
                        error = Resources.InvalidPath;
                    break;
            }
        }

        /// <summary>
        /// Reading the properties here creates and fills the lists if needed. Items start with
        /// Exists false, so until a path is set any listed assembly makes the page invalid.
        /// </summary>
        protected override bool DoGlobalValidation(ref string error)
        {
            if (PrismAssembliesWpf != null && PrismAssembliesWpf.Any(assemblyItem => !assemblyItem.Exists))
            {
                error = Resources.InvalidFileFullName;
                return false;
            }
            if (PrismAssembliesSilverlight != null && PrismAssembliesSilverlight.Any(assemblyItem => !assemblyItem.Exists))
            {
                error = Resources.InvalidFileFullName;
                return false;
            }
            return base.DoGlobalValidation(ref error);
        }
    }
}
