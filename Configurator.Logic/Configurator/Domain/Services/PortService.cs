/*
 * Builds the list of serial ports from three sources in turn. These are WMI serial ports whose PnP
 * id contains BTHENUM (Bluetooth), WMI PnP entities of the class in the query that look like USB
 * adapters, and any remaining SerialPort.GetPortNames entries as RS232. RefreshAvaliablePorts must
 * run before GetAllAvailablePorts, which returns null until then, and each refresh replaces the
 * whole list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using Configurator.Logic.Common;
using Domain.Models;

namespace Domain.Services
{
	public class PortService : IPortService
	{
		private ICollection<SystemPort> avaliablePorts;

		public PortService()
		{
		}

		public void RefreshAvaliablePorts()
		{
			avaliablePorts = new List<SystemPort>();

			AddBluetoothPorts();
			AddUSBPorts();
			AddOtherPorts();
		}

		public ICollection<SystemPort> GetAllAvailablePorts()
		{
			return avaliablePorts;
		}

		private void AddBluetoothPorts()
		{
			var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM WIN32_SerialPort");

			var PortList = from ManagementObject s in searcher.Get()
						   select new
						   {
							   name = s["Name"],
							   deviceId = s["DeviceID"],
							   pnpDeviceId = s["PNPDeviceID"]
						   };

			foreach (var device in PortList)
			{
				// Kept ports are listed under their DeviceID, such as COM3, which matches the
				// names GetPortNames returns.
				if (device.pnpDeviceId.ToString().Contains("BTHENUM"))
				{
					var PortName = device.deviceId.ToString();
					SystemPort port = new SystemPort()
					{
						PortType = PortType.Bluetooth,
						PortName = PortName
					};
					avaliablePorts.Add(port);
				}
			}
		}

		private void AddUSBPorts()
		{
			var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\"");

			var PortList = from ManagementObject s in searcher.Get()
						   select new
						   {
							   name = s["Name"],
							   pnpDeviceId = s["PNPDeviceID"]
						   };
			foreach (var device in PortList)
			{
				// The port is kept when its display name contains USB or its PnP id contains
				// FTDIBUS; both tests are case-sensitive.
				if (device.name.ToString().Contains("USB") || device.pnpDeviceId.ToString().Contains("FTDIBUS"))
				{
					var PortName = device.name.ToString();
					// Takes the port name out of a display name such as "USB Serial Port (COM5)",
					// giving "COM5"; a name without "COM" or ")" is skipped.
					var comIndex = PortName.IndexOf("COM");
					var closeIndex = comIndex < 0 ? -1 : PortName.IndexOf(")", comIndex);
					if (closeIndex < 0)
						continue;
					PortName = PortName.Substring(comIndex, closeIndex - comIndex);

					SystemPort port = new SystemPort()
					{
						PortType = PortType.USB,
						PortName = PortName
					};
					avaliablePorts.Add(port);
				}
			}
		}

		private void AddOtherPorts()
		{
			foreach (String s in SerialPort.GetPortNames())
			{
				// Names added by the Bluetooth or USB pass are skipped, so a USB COM5 is not
				// listed again as RS232.
				if (!IsContains(s))
				{
					SystemPort port = new SystemPort()
					{
						PortType = PortType.RS232,
						PortName = s
					};
					avaliablePorts.Add(port);
				}
			}
		}

		private bool IsContains(string portName)
		{
			// Exact, case-sensitive match against the ports gathered so far.
			return avaliablePorts.Where(port => port.PortName == portName).Count() > 0;
		}
	}
}
