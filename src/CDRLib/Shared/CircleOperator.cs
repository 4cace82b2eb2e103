/*
 * Holds one shared, immutable instance for every circle and operator pair. The static constructor
 * builds them once, in a flat table of 24 × 17 = 408 entries. Get looks instances up with the same
 * index formula, so equality can be reference equality and the table index doubles as the hash
 * code.
 */
using System;

namespace CDRLib.Shared
{
	public class CircleOperator : IEquatable<CircleOperator>
	{
		public const int NA = -1;
		public const string NA_STR = "N/A";

		static readonly CircleOperator[] circleOperators;
		public static readonly CircleOperator Unknown;
		public readonly int Circle, Operator;
		readonly string str;
		readonly int hashCode;

		static CircleOperator()
		{
			circleOperators = new CircleOperator[CDRLib.Shared.Circle.NUM_CIRCLES * CDRLib.Shared.Operator.NUM_OPERATORS];

			int index = 0;
			for (int i = 0; i < CDRLib.Shared.Circle.NUM_CIRCLES; i++)
			{
				for (int j = 0; j < CDRLib.Shared.Operator.NUM_OPERATORS; j++)
				{
					circleOperators[index] = new CircleOperator(i, j, index);
					index++;
				}
			}

			Unknown = circleOperators[0];
		}

		CircleOperator(int circle, int @operator, int hashCode)
		{
			this.Circle = circle;
			this.Operator = @operator;
			this.hashCode = hashCode;

			this.str = CDRLib.Shared.Circle.Circles[circle] + "-" + CDRLib.Shared.Operator.Operators[@operator];
		}

		public static CircleOperator Get(int circle, int @operator)
		{
			// Row-major index: Get(2, 3) returns entry 2 * 17 + 3 = 37, the instance built with
			// circle 2 and operator 3.
			return circleOperators[circle * CDRLib.Shared.Operator.NUM_OPERATORS + @operator];
		}

		public bool Equals(CircleOperator other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return this == obj;
		}

		public override string ToString()
		{
			return str;
		}

		public override int GetHashCode()
		{
			return hashCode;
		}
	}
}
