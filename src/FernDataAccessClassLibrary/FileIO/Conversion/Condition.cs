/*
 * Holds one serialized test that ConditionProvider applies to a source value: the value is
 * compared with CompareValue using RelationalOperator, and that result is joined to the running
 * outcome using LogicalOperator.
 */
using System.Xml.Serialization;

using ConeVoltageConversionClassLibrary.Constants;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Encapsulates a condition that is used to evaluate a rule.
	/// </summary>
	/// <example>
	/// LogicalOperator="Or" RelationalOperator="EqualsTo" CompareValue="10"
	/// </example>
	public class Condition
	{
		private double compareValue;
		private LogicalOperator logicalOperator;
		/// <summary>
		/// When the XML sets no operators, the test is exact equality, and LogicalOperator falls
		/// back to Or, its first member.
		/// </summary>
		private RelationalOperator relationalOperator = RelationalOperator.EqualsTo;
		
		[XmlAttribute]
		public LogicalOperator LogicalOperator
		{
			get { return logicalOperator; }
			set { logicalOperator = value; }
		}

		[XmlAttribute()]
		public RelationalOperator RelationalOperator
		{
			get { return relationalOperator; }
			set { relationalOperator = value; }
		}

		[XmlAttribute()]
		public double CompareValue
		{
			get { return compareValue; }
			set { compareValue = value; }
		}

		/// <summary>
		/// Gives text such as "Or FROM EqualsTo 10".
		/// </summary>
		public override string ToString()
		{
			string text = "{0} FROM {1} {2}";

			return string.Format(text, logicalOperator, relationalOperator, compareValue);
		}
	}
}
