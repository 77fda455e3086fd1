/*
 * Declares existence checks for a directory path and for a file path.
 */
namespace PrismGuidancePackage.Views.Services
{
    public interface IFileSystemService
    {
        bool PathExists(string path);

        bool FileExists(string file);
    }
}
