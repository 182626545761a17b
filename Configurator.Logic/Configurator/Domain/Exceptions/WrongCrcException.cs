/*
 * An exception type carrying no message or data of its own.
 */
using System;

namespace Domain.Exceptions
{
	public class WrongCrcException : Exception
	{
		public WrongCrcException()
		{
		}
	}
}
