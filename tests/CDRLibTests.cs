/*
 * Checks the shared lookup tables and parsers only through what they return: circle and operator
 * names, the single cached CircleOperator per pair, digit and hex parsing into int and long,
 * reading a network code from the front of a string, and the two-way network lookup. Each fact or
 * theory stands alone and uses no files or shared fixtures.
 */
using CDRLib.Shared;
using Xunit;

namespace Tests
{
	public class CDRLibTests
	{
		[Fact]
		public void CircleNames()
		{
			Assert.Equal("DL", Circle.Name(Circle.DL));
			Assert.Equal("UPE", Circle.CircleNameAndroid(Circle.UE));
			Assert.Equal("UPW", Circle.CircleNameAndroid(Circle.UW));
			// An index outside the table gives "??" instead of throwing.
			Assert.Equal("??", Circle.Name(-1));
		}

		[Fact]
		public void OperatorNames()
		{
			Assert.Equal("Tata DOCOMO", Operator.Name(Operator.Tata));
			Assert.Equal("Tata", Operator.OperatorNameAndroid(Operator.Tata));
			Assert.Equal("??", Operator.Name(-1));
		}

		[Fact]
		public void CircleOperatorGetSharesOneInstancePerPair()
		{
			var dlAirtel = CircleOperator.Get(Circle.DL, Operator.Airtel);

			// Get returns the same object for a pair on every call, so reference identity and
			// Equals agree for it.
			Assert.Same(dlAirtel, CircleOperator.Get(Circle.DL, Operator.Airtel));
			Assert.Equal("DL-Airtel", dlAirtel.ToString());
			Assert.Equal(Circle.DL, dlAirtel.Circle);
			Assert.Equal(Operator.Airtel, dlAirtel.Operator);
			Assert.True(dlAirtel.Equals(CircleOperator.Get(Circle.DL, Operator.Airtel)));
			Assert.False(dlAirtel.Equals(CircleOperator.Get(Circle.DL, Operator.Idea)));
			// Hash codes are expected to differ when only the circle changes, here with Airtel
			// under two circles.
			Assert.NotEqual(dlAirtel.GetHashCode(), CircleOperator.Get(Circle.GJ, Operator.Airtel).GetHashCode());
			Assert.Equal("WB-Jio", CircleOperator.Get(Circle.WB, Operator.Jio).ToString());

			// The pair 0, 0 maps to the shared Unknown instance, whose text is "Unknown-Unknown".
			Assert.Same(CircleOperator.Unknown, CircleOperator.Get(0, 0));
			Assert.Equal("Unknown-Unknown", CircleOperator.Unknown.ToString());
		}

		[Fact]
		public void NumberParsing()
		{
			int i;
			long l;

			Assert.Equal(405854, IntEx.Parse("405854"));
			// The three-argument form reads only length characters from start: index 3 with length
			// 3 takes "854" out of "405854".
			Assert.Equal(854, IntEx.Parse("405854", 3, 3));
			Assert.True(IntEx.TryParse("40410", out i));
			Assert.Equal(40410, i);
			Assert.True(IntEx.TryParse("x405y", 1, 3, out i));
			Assert.Equal(405, i);
			Assert.True(IntEx.TryParseHex("1aF", out i));
			Assert.Equal(0x1AF, i);
			// Hex digits are read in either case, and start 1 skips the leading x.
			Assert.True(IntEx.TryParseHex("xFf0", 1, 3, out i));
			Assert.Equal(0xFF0, i);
			Assert.True(LongEx.TryParse("9876543210", out l));
			Assert.Equal(9876543210L, l);
			Assert.True(LongEx.TryParseHex("ABcdEF0123", out l));
			Assert.Equal(0xABCDEF0123L, l);
			// Starting at 1 skips the minus sign, so the sign never reaches the hex parser and the
			// ten F digits give a positive 40-bit value.
			Assert.True(LongEx.TryParseHex("-FFFFFFFFFF", 1, 10, out l));
			Assert.Equal(0xFFFFFFFFFFL, l);
		}

		[Fact]
		public void NumberParsingFailsOnACharacterThatIsNoDigit()
		{
			int i;
			long l;

			// On every failure the out value is left at 0, as each check after a false result
			// shows.
			Assert.False(IntEx.TryParse("40a10", out i));
			Assert.Equal(0, i);
			// Characters 3 and 4 of "4041-" are "1-", and the dash fails the digit parse.
			Assert.False(IntEx.TryParse("4041-", 3, 2, out i));
			Assert.Equal(0, i);
			Assert.False(IntEx.TryParseHex("1G", out i));
			Assert.Equal(0, i);
			Assert.False(IntEx.TryParseHex("", out i));
			// Only the two characters from index 1 are read, "2g", and the g fails it.
			Assert.False(IntEx.TryParseHex("12g4", 1, 2, out i));
			Assert.Equal(0, i);
			Assert.False(LongEx.TryParse("98765432x0", out l));
			Assert.Equal(0, l);
			Assert.False(LongEx.TryParseHex("FFFFFFFFFG", out l));
			Assert.Equal(0, l);
			Assert.False(LongEx.TryParseHex("", out l));
			Assert.False(LongEx.TryParseHex("1z", 0, 2, out l));
			Assert.Equal(0, l);
		}

		/// <summary>
		/// The parsed count tells how many leading characters formed the code: "4058541234" yields
		/// MCC 405 and the three-digit MNC 854 and stops after six characters, while "4055612"
		/// yields MNC 56 after five, leaving the rest unread.
		/// </summary>
		[Theory]
		[InlineData("40410", 404, 10, 5)]
		[InlineData("4058541234", 405, 854, 6)]
		[InlineData("4055612", 405, 56, 5)]
		public void NetworkTryParseReadsMccAndMnc(string s, int mcc, int mnc, int length)
		{
			Network network;
			int parsed;

			Assert.True(Network.TryParse(s, out network, out parsed));
			Assert.Equal(mcc, network.Mcc);
			Assert.Equal(mnc, network.Mnc);
			Assert.Equal(length, parsed);
		}

		/// <summary>
		/// Null, a too-short string and codes whose MCC and MNC name no known network all fail,
		/// with a null network and a count of 0, in both overloads.
		/// </summary>
		[Theory]
		[InlineData(null)]
		[InlineData("4041")]
		[InlineData("31026012")]
		[InlineData("40479")]
		[InlineData("40585")]
		[InlineData("405999")]
		public void NetworkTryParseFails(string s)
		{
			Network network;
			int length;

			Assert.False(Network.TryParse(s, out network, out length));
			Assert.Null(network);
			Assert.Equal(0, length);
			Assert.False(Network.TryParse(s, out network));
		}

		[Fact]
		public void NetworkTryParseEx()
		{
			Network network;

			// TryParseEx expects a separator between MCC and MNC, a dash or an underscore here,
			// and the network found maps to its circle and operator.
			Assert.True(Network.TryParseEx("405-854", out network));
			Assert.Equal("AP-Jio", CircleOperator.Get(network.Circle, network.Operator).ToString());
			Assert.True(Network.TryParseEx("404_10", out network));
			Assert.Equal("DL-Airtel", CircleOperator.Get(network.Circle, network.Operator).ToString());

			// A pair with no known network, a missing separator or a non-digit in the MCC each
			// fail.
			Assert.False(Network.TryParseEx("404-99", out network));
			Assert.Null(network);
			Assert.False(Network.TryParseEx("40410", out network));
			Assert.False(Network.TryParseEx("40a-10", out network));
		}

		[Fact]
		public void NetworkManagerLooksUpBothWays()
		{
			Network byMccMnc, byCircleOperator;

			// Max_MNC with MCC 405 finds a real entry, Videocon in PB with MNC 932, while 933
			// finds none.
			Assert.True(NetworkManager.TryGetValueFromMccMnc(405, NetworkManager.Max_MNC, out byMccMnc));
			Assert.Equal(Circle.PB, byMccMnc.Circle);
			Assert.Equal(Operator.Videocon, byMccMnc.Operator);
			Assert.True(NetworkManager.TryGetValueFromCircleOperator(Circle.PB, Operator.Videocon, out byCircleOperator));
			// Both directions of lookup return the very same Network object, not equal copies.
			Assert.Same(byMccMnc, byCircleOperator);
			Assert.Equal(932, byCircleOperator.Mnc);

			Assert.False(NetworkManager.TryGetValueFromMccMnc(405, 933, out byMccMnc));
			Assert.False(NetworkManager.TryGetValueFromCircleOperator(Circle.Unknown, Operator.Unknown, out byCircleOperator));
		}
	}
}
