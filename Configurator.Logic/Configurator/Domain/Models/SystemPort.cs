/*
 * A port name with an optional type, shown in brackets by PortNameWithPrefix, e.g. "[USB] COM5".
 */
using Configurator.Logic.Common;
using System.Web.Script.Serialization;

namespace Domain.Models
{
	public class SystemPort
	{
		public string PortName { get; set; }

		/// <summary>
		/// ScriptIgnore keeps this derived text out of JavaScriptSerializer output.
		/// </summary>
		[ScriptIgnore]
		public string PortNameWithPrefix
		{
			get
			{
				if (!PortType.HasValue)
					return PortName;

				return "[" + PortType + "] " + PortName;
			}
		}

		public PortType? PortType { get; set; }
	}
}
