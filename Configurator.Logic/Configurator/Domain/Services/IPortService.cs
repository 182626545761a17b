/*
 * Returns the available system ports and has a separate call that refreshes them.
 */
using Domain.Models;
using System.Collections.Generic;

namespace Domain.Services
{
    public interface IPortService
    {
        ICollection<SystemPort> GetAllAvailablePorts();
        void RefreshAvaliablePorts();
    }
}
