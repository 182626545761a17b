/*
 * Tracks a flag for every Grade3Item, all false at first. AllMet reports only the Passwords6Chars
 * flag; the other items do not change its result.
 */
using System;
using System.Collections.Generic;

namespace Domain.Security
{
	public class Grade3
	{
		Dictionary<Grade3Item, bool> state;

		public Grade3()
		{
			state = new Dictionary<Grade3Item, bool>();
			foreach (Grade3Item item in Enum.GetValues(typeof(Grade3Item)))
				state[item] = false;
		}

		public bool Get(Grade3Item item)
		{
			return state[item];
		}

		public void Set(Grade3Item item, bool value)
		{
			state[item] = value;
		}

		public bool AllMet()
		{
			if (!state.ContainsKey(Grade3Item.Passwords6Chars))
				return false;

			return state[Grade3Item.Passwords6Chars];
		}
	}
}
