/*
 * Pairs an input condition with its one-letter display code, picked once in the constructor; both
 * fields stay public and writable afterwards.
 */
using System;
using Resources;

namespace Domain.Models.MultiStatusModels
{
	/// <summary>
	/// A zone condition shown as one letter; other states throw.
	/// </summary>
	public class AdditionalInputState
	{
		public AdditionalInputStates State;

		public string Symbol;

		public AdditionalInputState(AdditionalInputStates additionalState)
		{
			switch (additionalState)
			{
				case AdditionalInputStates.Service:
					Symbol = "S";
					break;

				case AdditionalInputStates.Malfunction:
					Symbol = "M";
					break;

				case AdditionalInputStates.OpenViolation:
					Symbol = "O";
					break;

				case AdditionalInputStates.DoorsClosing:
					Symbol = "D";
					break;

				case AdditionalInputStates.Alarm:
					Symbol = "A";
					break;

				case AdditionalInputStates.Bypassed:
					Symbol = "B";
					break;

				// Any other value, including a number cast to the enum, lands here.
				default:
					{
						throw new ArgumentOutOfRangeException(Resources.Resource.UnknownInputState);
					}
			}
			// Assigned after the switch, so a throw leaves no object; Bypassed gives State
			// Bypassed and Symbol "B".
			State = additionalState;
		}
	}
}
