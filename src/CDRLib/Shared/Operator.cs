/*
 * Maps operator codes 0 to 16 to display strings, using the code as an array index, so the
 * constants and every array must keep the same order. Operators holds full names, Abbreviations
 * holds shorter labels, and OperatorsAndroid holds the labels returned by OperatorNameAndroid.
 * NUM_OPERATORS is the column count of the CircleOperator table.
 */
namespace CDRLib.Shared
{
	public static class Operator
	{
		public const int Unknown = 0;
		public const int Aircel = 1;
		public const int Airtel = 2;
		public const int BSNL = 3;
		public const int Idea = 4;
		public const int Loop = 5;
		public const int MTNL = 6;
		public const int MTS = 7;
		public const int Ping = 8;
		public const int Reliance = 9;
		public const int Tata = 10;
		public const int Uninor = 11;
		public const int Videocon = 12;
		public const int Vodafone = 13;
		public const int Etisalat = 14;
		public const int STEL = 15;
		public const int Jio = 16;

		public const int NUM_OPERATORS = 17;

		public static readonly string[] Operators = 
		{
			"Unknown", 
			"Aircel", "Airtel", "BSNL", "Idea", "Loop", "MTNL", 
			"MTS", "Ping", "Reliance", "Tata DOCOMO", 
			"Uninor", "Videocon", "Vodafone", "Etisalat", "STEL",
			"Jio"
		};

		public static readonly string[] Abbreviations = 
		{
			"Unknown", 
			"Aircel", "Airtel", "BSNL", "Idea", "Loop", "MTNL", 
			"MTS", "Ping", "Relianc", "Tata", 
			"Uninor", "VCon", "Vodafone", "Etisalat", "STEL",
			"Jio"
		};

		public static readonly string[] OperatorsAndroid =
		{
			"Unknown", 
			"Aircel", "Airtel", "BSNL", "Idea", "Loop", "MTNL", 
			"MTS", "Ping", "Reliance", "Tata",
			"Uninor", "Videocon", "Vodafone", "Etisalat", "STEL",
			"Jio"
		};

		public static string Name(int @operator)
		{
			// -1, matching CircleOperator.NA, yields "??"; every other code must lie in 0..16.
			return @operator != -1 ? Operators[@operator] : "??";
		}

		public static string OperatorNameAndroid(int @operator)
		{
			// No -1 check here, so the code must be in 0..16.
			return OperatorsAndroid[@operator];
		}
	}
}
