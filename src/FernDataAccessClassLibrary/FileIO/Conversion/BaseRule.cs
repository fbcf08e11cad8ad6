using System.Collections.Generic;
using System.Xml.Serialization;

namespace ConeVoltageConversionClassLibrary
{
    /// <summary>
    /// Functionality common to ProcessingRule and ConversionRule.
    /// </summary>
    public class BaseRule
    {
        /// <summary>
        /// Conditions are combined left to right by ConditionProvider. An empty list evaluates to
        /// false, so a rule without conditions never matches.
        /// </summary>
        private List<Condition> conditions = new List<Condition>();
        private string description = string.Empty;

        /// <summary>
        /// Read and written as an XML attribute of the rule element.
        /// </summary>
        [XmlAttribute()]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets the conditions applicable to this rule.
        /// </summary>
        /// <example>
        /// <Conditions>
        ///    <Condition LogicalOperator="Or" RelationalOperator="GreaterThanEqualsTo" CompareValue="0" />
        ///    <Condition LogicalOperator="And" RelationalOperator="LessThanEqualsTo" CompareValue="5" />
        /// </Conditions>
        /// </example>
        public List<Condition> Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }
    }
}
