/*
 * Holds the defined ports that SharedConfigurationService saves and loads as JSON.
 */
using System.Collections.Generic;

namespace Domain.Models
{
	public class SharedConfiguration
	{
		public ICollection<DefinedPort> DefinedPorts { get; set; }
	}
}
