using System;
using System.Text;

namespace ConeVoltageConversionClassLibrary
{
	public static class Common
	{
		/// <summary>
		/// Return the message from the supplied <paramref name="ex"/>, by recursively
		/// following the inner exceptions, till we hit the last one.
		/// </summary>
		/// <param name="ex">The exception whose complete message we need.</param>
		/// <returns>The complete message, including the messages of inner exceptions.</returns>
		public static string GetMessage(Exception ex)
		{
			// A null exception ends the recursion. For "A" wrapping "B", the result is A, a blank
			// line, B, then another blank line.
			if (ex == null)
			{
				return string.Empty;
			}

			StringBuilder builder = new StringBuilder();
			builder.AppendLine(ex.Message);
			builder.AppendLine();
			builder.Append(GetMessage(ex.InnerException));

			return builder.ToString();
		}

	}
}
