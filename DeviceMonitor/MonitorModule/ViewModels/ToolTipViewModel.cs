/*
 * Defines an empty view-model class with no members or behaviour.
 */
using DeviceMonitor.Core.Interfaces;
using Domain.Connection;
using Domain.Models;
using Prism.Events;
using Prism.Mvvm;

namespace DeviceMonitor.MonitorModule.ViewModels
{
    public class ToolTipViewModel
    {

    }
}
