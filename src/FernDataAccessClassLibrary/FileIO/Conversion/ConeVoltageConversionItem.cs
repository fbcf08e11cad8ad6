namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Represents a single unique instance of an item that can be converted.
	/// A unique instance for the cone voltage data-set is defined as
	/// CpdId, Mass, IonMode.
	/// </summary>
	public class ConeVoltageConversionItem : ConversionItem
	{
		private int compoundId;
		private string compoundName = string.Empty;
		private string ionMode = string.Empty;

		public string IonMode
		{
			get { return ionMode; }
			set { ionMode = value; }
		}

		public string CompoundName
		{
			get { return compoundName; }
			set { compoundName = value; }
		}

		public int CompoundID
		{
			get { return compoundId; }
			set { compoundId = value; }
		}

		public override string ToString()
		{
			// Writes six quoted, comma-separated fields: name, ion mode, mass, source value,
			// converted value and remarks. CompoundID is not written.
			string text = "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\"";

			return string.Format(text, compoundName,
				ionMode, Mass, SourceValue, ConvertedValue, Remarks);
		}
	}
}
