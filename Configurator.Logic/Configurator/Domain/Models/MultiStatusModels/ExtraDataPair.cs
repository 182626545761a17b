/*
 * Holds one name/value pair from extra data, where the name sets how the pair is shown. The name T
 * becomes the localized temperature label, is marked visible, and gets °C appended to its data
 * when read; any other name is kept as given and hidden. The suffix is added at read time, so Name
 * and Data may be set in either order.
 */
namespace Domain.Models.MultiStatusModels
{
	public class ExtraDataPair
	{
		public string name;

		public string data;

		private DataType dataType;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				ValidateName(value);
			}
		}

		public string Data
		{
			get
			{
				return DataToString();
			}
			set
			{
				data = value;
			}
		}

		public bool IsVisible { get; private set; }

		private void ValidateName(string name)
		{
			IsVisible = true;
			if (name == "T")
			{
				this.name = Resources.Resource.Temperature;
				dataType = DataType.Temperature;
			}
			else
			{
				IsVisible = false;
				this.name = name;
			}
		}

		private string DataToString()
		{
			var finalDataString = data;
			switch (dataType)
			{
				case DataType.Temperature:
					finalDataString += "°C";
					break;
			}

			return finalDataString;
		}
	}
}
