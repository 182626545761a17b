/*
 * Keeps one shared configuration of defined ports in memory and stores it as JSON in
 * SharedConfiguration.set, one folder above the base directory. The constructor loads it at once.
 * Callers edit the object from GetConfiguration and call SaveConfiguration to write it back.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Configurator.Logic.Common;
using Domain.Models;

namespace Domain.Services
{
	public class SharedConfigurationService : ISharedConfigurationService
	{
		private readonly string Path;

		private SharedConfiguration configuration;

		private IFileIOService fileIOService;

		public SharedConfigurationService(IFileIOService fileIOService, IApplicationService applicationService)
		{
			this.fileIOService = fileIOService;
			Path = applicationService.GetBaseDirectory() + "\\..\\SharedConfiguration.set";
			LoadConfiguration();
		}

		public SharedConfiguration GetConfiguration()
		{
			return configuration;
		}

		public void LoadConfiguration()
		{
			string fileData;
			try
			{
				fileData = fileIOService.LoadData(Path);
				// A null or empty file deserializes to null, so the defaults are used instead.
				configuration = new JavaScriptSerializer().Deserialize(fileData, typeof(SharedConfiguration)) as SharedConfiguration;
				if (configuration == null)
				{
					ResetConfiguration();
				}
			}
			catch (Exception)
			{
				ResetConfiguration();
			}
		}

		/// <summary>
		/// Only the in-memory copy changes; nothing is written until SaveConfiguration.
		/// </summary>
		public void ResetConfiguration()
		{
			configuration = new SharedConfiguration()
			{
				DefinedPorts = new List<DefinedPort>()
			};
		}

		public void SaveConfiguration()
		{
			var serializer = new JavaScriptSerializer();
			var serializedData = serializer.Serialize(configuration);
			serializedData = Functions.FormatOutput(serializedData);
			fileIOService.SaveData(Path, serializedData);
		}
	}
}
