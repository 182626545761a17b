/*
 * Loads, saves, resets and hands out the shared configuration.
 */
using Domain.Models;

namespace Domain.Services
{
    public interface ISharedConfigurationService
    {
        void LoadConfiguration();
        void SaveConfiguration();
        SharedConfiguration GetConfiguration();
        void ResetConfiguration();
    }
}
