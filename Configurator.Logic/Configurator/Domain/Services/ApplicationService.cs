/*
 * Reports the entry assembly's simple name and the current app domain's base directory.
 */
using System;
using System.Reflection;

namespace Domain.Services
{
	public class ApplicationService : IApplicationService
	{
		public string GetApplicationName()
		{
			return Assembly.GetEntryAssembly().GetName().Name;
		}

		public string GetBaseDirectory()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}
	}
}
