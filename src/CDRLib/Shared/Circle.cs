/*
 * Maps circle codes 0 to 23 to display strings, using the code directly as an index into each
 * array. The constants and every array must therefore stay in the same order. Circles and
 * Abbreviations hold identical entries, and CirclesAndroid differs from them only at codes 21 and
 * 22. NUM_CIRCLES equals the array length and sets the row count of the CircleOperator table.
 */
namespace CDRLib.Shared
{
	public static class Circle
	{
		public const int Unknown = 0;
		public const int AP = 1;
		public const int AS = 2;
		public const int BR = 3;
		public const int CH = 4;
		public const int DL = 5;
		public const int GJ = 6;
		public const int HR = 7;
		public const int HP = 8;
		public const int JK = 9;
		public const int KA = 10;
		public const int KL = 11;
		public const int KO = 12;
		public const int MP = 13;
		public const int MH = 14;
		public const int MU = 15;
		public const int NE = 16;
		public const int OR = 17;
		public const int PB = 18;
		public const int RJ = 19;
		public const int TN = 20;
		public const int UE = 21;
		public const int UW = 22;
		public const int WB = 23;

		public const int NUM_CIRCLES = 24;

		public static readonly string[] Circles = 
		{
			"Unknown", 
			"AP", "AS", "BR", "CH", "DL", "GJ", "HR", "HP", "JK",
			"KA", "KL", "KO", "MP", "MH", "MU", "NE", "OR", "PB",
			"RJ", "TN", "UE", "UW", "WB"
		};

		public static readonly string[] Abbreviations = 
		{
			"Unknown", "AP", "AS", "BR",
			"CH", "DL", "GJ", "HR", "HP", "JK", "KA", "KL", "KO",
			"MP", "MH", "MU", "NE", "OR", "PB", "RJ", "TN", "UE",
			"UW", "WB"
		};

		public static readonly string[] CirclesAndroid = 
		{
			"Unknown", 
			"AP", "AS", "BR", "CH", "DL", "GJ", "HR", "HP", "JK",
			"KA", "KL", "KO", "MP", "MH", "MU", "NE", "OR", "PB",
			"RJ", "TN", "UPE", "UPW", "WB"
		};

		public static string Name(int circle)
		{
			// -1, the same value as CircleOperator.NA, yields "??"; every other code must lie in
			// 0..23.
			return circle != -1 ? Circles[circle] : "??";
		}

		public static string CircleNameAndroid(int circle)
		{
			// Unlike Name, this has no -1 check, so the code must be in 0..23.
			return CirclesAndroid[circle];
		}
	}
}
