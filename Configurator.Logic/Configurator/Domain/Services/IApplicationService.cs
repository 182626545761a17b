/*
 * Supplies the application's name and base directory as strings.
 */
namespace Domain.Services
{
    public interface IApplicationService
    {
        string GetApplicationName();
        string GetBaseDirectory();
    }
}
