/*
 * Chooses a path for a new file from a filter, default extension and path, and appends, loads or
 * saves text at a path.
 */
namespace Domain.Services
{
    public interface IFileIOService
    {
        string GetPathToNewFile(string filter, string defaultExt, string filePath);
        void Append(string filePath, string text);
        string LoadData(string path);
        void SaveData(string path, string data);
    }
}
