using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using ConeVoltageConversionClassLibrary.Properties;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Encapsulates a desired translation from one instrument format to another.
	/// </summary>
	public class InstrumentMapping
	{
		private List<ConversionRule> conversionRules = new List<ConversionRule>();
		/// <summary>
		/// These defaults remain only when the attribute is absent. The setters reject null or
		/// blank text, also during deserialization, so an empty From or To attribute makes loading
		/// throw.
		/// </summary>
		private string from = "[Unspecified]";
		private string to = "[Unspecified]";
		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <value>The key.</value>
		[XmlIgnore]
		public string Key
		{
			// From followed by To with no separator; "X" and "Y" give "XY".
			get { return from + to; }
		}

		/// <summary>
		/// Gets or sets from.
		/// </summary>
		/// <value>From.</value>
		[XmlAttribute]
		public string From
		{
			get { return from; }
			set
			{
				if (value == null || value.Trim() == string.Empty) { throw new ArgumentException(Resources.EmptyFromValueError); }
				from = value;
			}
		}

		/// <summary>
		/// Gets or sets to.
		/// </summary>
		/// <value>To.</value>
		[XmlAttribute]
		public string To
		{
			get { return to; }
			set
			{
				if (value == null || value.Trim() == string.Empty) { throw new ArgumentException(Resources.EmptyToValueError); }
				to = value;
			}
		}

		/// <summary>
		/// Gets or sets the conversion rules.
		/// </summary>
		/// <value>The conversion rules.</value>
		public List<ConversionRule> ConversionRules
		{
			get { return conversionRules; }
			set { conversionRules = value; }
		}


		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			foreach (ConversionRule rule in this.conversionRules)
			{
				builder.AppendLine(rule.ToString());
			}

			// Returns only the direction, for example "X > Y".
			return string.Format("{0} > {1}", from, to);
		}
	}
}
