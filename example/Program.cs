using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using PrismFactory.SoftwareFactory.Views.CreateModule;
using PrismFactory.SoftwareFactory.Views.CreateSolution;
using PrismFactory.SoftwareFactory.Views.GenerateViewClasses;
using PrismFactory.SoftwareFactory.Views.Services;

namespace PrismFactory.SoftwareFactory.Views.Example
{
    /// <summary>
    /// Plays the wizard host's part, and only that: creates the five page models over one dictionary,
    /// assigns the page inputs given as Name=Value arguments as a bound page would, and prints what
    /// each page model then holds and reports.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var inputs = args.Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
            string input;

            // The recipe's values come first; GenerateCodeTemplates is false when not given.
            var dictionaryService = new DictionaryService();
            foreach (var key in new[] { EnsurePrismAssembliesPageViewModel.PrismAssembliesWpfKey, EnsurePrismAssembliesPageViewModel.PrismAssembliesSilverlightKey })
            {
                if (inputs.TryGetValue(key, out input)) dictionaryService.SetValue(key, input);
            }
            dictionaryService.SetValue(GenerateViewClassesPageViewModel.GenerateCodeTemplatesKey,
                inputs.TryGetValue(GenerateViewClassesPageViewModel.GenerateCodeTemplatesKey, out input) && bool.Parse(input));

            // All five page models live at once, as in the wizard. The view classes page keeps the
            // host's service provider without using it.
            var fileSystemService = new FileSystemService();
            var rootNamespacePage = new CollectRootNamespacePageViewModel(dictionaryService);
            var entlibAssembliesPage = new EnsureEntlibAssembliesPathPageViewModel(dictionaryService, fileSystemService);
            var prismAssembliesPage = new EnsurePrismAssembliesPageViewModel(dictionaryService, fileSystemService);
            var viewClassesPage = new GenerateViewClassesPageViewModel(dictionaryService, null);
            var modulePage = new CreateModulePageViewModel(dictionaryService);

            if (inputs.TryGetValue("RootNamespace", out input)) rootNamespacePage.RootNamespace = input;
            if (inputs.TryGetValue("EntlibAssembliesPath", out input)) entlibAssembliesPage.EntlibAssembliesPath = input;
            if (inputs.TryGetValue("PrismAssembliesPathWpf", out input)) prismAssembliesPage.PrismAssembliesPathWpf = input;
            if (inputs.TryGetValue("PrismAssembliesPathSilverlight", out input)) prismAssembliesPage.PrismAssembliesPathSilverlight = input;
            if (inputs.TryGetValue("ViewName", out input)) viewClassesPage.ViewName = input;
            if (inputs.TryGetValue("ModuleNamespace", out input)) modulePage.ModuleNamespace = input;

            foreach (var page in new ViewModelBase[] { rootNamespacePage, entlibAssembliesPage, prismAssembliesPage, viewClassesPage, modulePage })
            {
                Console.WriteLine(page.GetType().Name);
                foreach (var property in page.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                {
                    var value = property.GetValue(page, null);
                    var assemblies = value as IEnumerable<AssemblyItem>;
                    if (assemblies != null)
                        value = string.Join(", ", assemblies.Select(a => a.Name + " (Exists=" + a.Exists + ")"));
                    Console.WriteLine("  {0} = {1}", property.Name, value);
                    var error = ((IDataErrorInfo)page)[property.Name];
                    if (error != null)
                        Console.WriteLine("    error: {0}", error);
                }
            }
        }
    }

    /// <summary>
    /// The wizard's values, shared by all pages and by the recipe that runs after the wizard.
    /// </summary>
    public class DictionaryService : IDictionaryService
    {
        private readonly Hashtable values = new Hashtable();

        public object GetKey(object value)
        {
            foreach (DictionaryEntry entry in this.values)
            {
                if (Equals(entry.Value, value))
                    return entry.Key;
            }
            return null;
        }

        public object GetValue(object key)
        {
            return this.values[key];
        }

        public void SetValue(object key, object value)
        {
            this.values[key] = value;
        }
    }
}
