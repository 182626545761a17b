using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Xunit;
using Xunit.Abstractions;
namespace Configurator.Tests {
public class ScratchTmp {
  private readonly ITestOutputHelper o; public ScratchTmp(ITestOutputHelper o){this.o=o;}
  [Fact] public void Names() {
    var rm = new System.Resources.ResourceManager("Domain.Device.Events.EventTypesDict", typeof(DeviceEventManager).Assembly);
    foreach (var t in new[]{DeviceType.CPX200N, DeviceType.CPX200NW}) {
      var em = DeviceEventManager.LoadFromText(rm.GetString(t.ToString()), t);
      var l = em.GetDeviceSMSEventsList(t);
      o.WriteLine(t + " " + l.Count + " " + l[0].eventTypeId + "/" + l[0].eventId + " " + l[0].eventDescription + " | " + l[l.Count-1].eventDescription);
    }
  }
}}
