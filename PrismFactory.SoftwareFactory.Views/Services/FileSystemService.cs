/*
 * Checks the real disk with Directory.Exists and File.Exists. Null or empty input returns false
 * without calling either method.
 */
using System.IO;
using PrismGuidancePackage.Views.Services;

namespace PrismFactory.SoftwareFactory.Views.Services
{
    public class FileSystemService : IFileSystemService
    {
        public bool PathExists(string path)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(path))
            {
                // A path that names a file rather than a folder gives false here.
                result = Directory.Exists(path);
            }

            return result;
        }

        public bool FileExists(string file)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(file))
            {
                result = File.Exists(file);
            }

            return result;
        } 
    }
}
