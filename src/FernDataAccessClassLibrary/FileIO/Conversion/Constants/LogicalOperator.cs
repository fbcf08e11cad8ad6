/*
 * Sets how a condition joins the running result; Or is the default.
 */
namespace ConeVoltageConversionClassLibrary.Constants
{
	public enum LogicalOperator
	{
		Or, And
	}
}
