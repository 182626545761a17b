/*
 * A SystemPort with its own Guid, own name and connection type.
 */
using System;
using Domain.Connection;

namespace Domain.Models
{
	public class DefinedPort : SystemPort, ICloneable
	{
		public Guid? Id { get; set; }

		public string OwnName { get; set; }

		public ConnectionType ConnectionType { get; set; }

		public DefinedPort()
		{
			Id = Guid.NewGuid();
		}

		/// <summary>
		/// Id is copied too, so the clone keeps the original's Guid rather than the one the
		/// constructor just made.
		/// </summary>
		public object Clone()
		{
			return new DefinedPort()
			{
				Id = Id,
				OwnName = OwnName,
				PortName = PortName,
				PortType = PortType,
				ConnectionType = ConnectionType
			};
		}
	}
}
