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
				case AdditionalInputStates.Short:
					Symbol = "S";
					break;

				case AdditionalInputStates.Malfunction:
					Symbol = "M";
					break;

				default:
					{
						throw new ArgumentOutOfRangeException(Resources.Resource.UnknownInputState);
					}
			}
			State = additionalState;
		}
	}
}
