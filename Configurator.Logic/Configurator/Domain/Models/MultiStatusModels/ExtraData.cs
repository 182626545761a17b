/*
 * Parses newline-separated, tab-delimited name/value text into pairs, keeping the original text in
 * Input.
 */
using System;
using System.Collections.Generic;
using Domain.Common;

namespace Domain.Models.MultiStatusModels
{
	public class ExtraData
	{
		public string Input { get; set; }

		public ICollection<ExtraDataPair> Pairs { get; set; }

		public ExtraData(string input)
		{
			Input = input;
			Pairs = new List<ExtraDataPair>();
			var array = input.Split('\n');

			foreach (var e in array)
			{
				var arrayPair = e.Split('\t');

				// Lines without a tab are skipped and fields after the second are ignored, so T, a
				// tab, then 21.5 yields one pair.
				if (arrayPair.Length >= 2)
				{
					Pairs.Add(new ExtraDataPair { Name = arrayPair[0], Data = arrayPair[1] });
				}
			}
		}
	}
}
