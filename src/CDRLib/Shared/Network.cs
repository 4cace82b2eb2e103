/*
 * Parses the leading MCC and MNC digits of a string into a Network looked up through
 * NetworkManager, and accepts only MCC 404 or 405. TryParse reads fixed positions and reports how
 * many characters it consumed. TryParseEx reads fields split on '-' or '_' instead.
 */
using System;

namespace CDRLib.Shared
{
	public class Network
	{
		public const int MIN_MCC_MNC_LENGTH = 5;

		public readonly int Mcc;
		public readonly int Mnc;
		public readonly int Circle;
		public readonly int Operator;

		public Network(int mcc, int mnc, int circle, int @operator)
		{
			this.Mcc = mcc;
			this.Mnc = mnc;
			this.Circle = circle;
			this.Operator = @operator;
		}

		public static char[] Separators = { '-', '_' };

		public static bool TryParse(string s, out Network network)
		{
			int len;
			return TryParse(s, out network, out len);
		}

		public static bool TryParse(string s, out Network network, out int length)
		{
			network = null;
			length = 0;

			if (s == null || s.Length < MIN_MCC_MNC_LENGTH)
				return false;

			int mcc;
			if (IntEx.TryParse(s, 0, 3, out mcc))
			{
				if (mcc == 404 || mcc == 405)
				{
					int mnc;
					// A two-digit MNC is tried first. Only when that lookup fails, the MCC is 405
					// and the string has at least six characters is a three-digit MNC tried, so
					// "405854" looks up 85 and then 854.
					if (IntEx.TryParse(s, 3, 2, out mnc))
					{
						if (NetworkManager.TryGetValueFromMccMnc(mcc, mnc, out network))
						{
							length = MIN_MCC_MNC_LENGTH;
							return true;
						}
						else if (mcc == 405 && s.Length > MIN_MCC_MNC_LENGTH)
						{
							if (IntEx.TryParse(s, 3, 3, out mnc) && NetworkManager.TryGetValueFromMccMnc(mcc, mnc, out network))
							{
								length = MIN_MCC_MNC_LENGTH + 1;
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		public static bool TryParseEx(string s, out Network network)
		{
			network = null;

			// "404-45" or "404_45" gives MCC 404 and MNC 45; any fields after the second are
			// ignored.
			string[] split = s.Split(Separators);
			if (split.Length >= 2)
			{
				int mcc, mnc;
				if (IntEx.TryParse(split[0], out mcc) && IntEx.TryParse(split[1], out mnc) &&
					NetworkManager.TryGetValueFromMccMnc(mcc, mnc, out network))
					return true;
			}

			return false;
		}
	}
}
