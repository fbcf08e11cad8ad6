/*
 * Compares the source value, on the left, against CompareValue.
 */
namespace ConeVoltageConversionClassLibrary.Constants
{
	public enum RelationalOperator
	{
		LessThan,
		LessThanEqualsTo,
		EqualsTo,
		NotEquals,
		GreaterThanEqualsTo,
		GreaterThan
	}

}
