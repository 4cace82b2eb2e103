using System;

#pragma warning disable

namespace CDRLib.Shared
{
	/// <summary>Integer Extensions and utilities.</summary>
	public static class IntEx
	{
		/// <summary>Converts the string representation of a number to its <see cref="Int32"/> equivalent.
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static int Parse(string s)
		{
			int result = 0;

			for (int i = 0, len = s.Length; i < len; i++)
			{
				result = result * 10 + s[i] - '0';
			}

			return result;
		}

		/// <summary>Converts the string representation of a number to its <see cref="Int32"/> equivalent.
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static int Parse(string s, int startIndex, int length)
		{
			int result = 0;

			for (int i = startIndex + length; startIndex < i; startIndex++)
			{
				result = result * 10 + s[startIndex] - '0';
			}

			return result;
		}

		/// <summary>Converts the string representation of a number to its <see cref="Int32"/> equivalent.
		/// <para>A return value indicates whether the conversion succeeded or failed.</para>
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static bool TryParse(string s, out int result)
		{
			result = 0;

			for (int i = 0, len = s.Length; i < len; i++)
			{
				char c = s[i];
				if ('0' <= c && c <= '9')
					result = result * 10 + c - '0';
				else
				{
					result = 0;
					return false;
				}
			}

			return true;
		}

		/// <summary>Converts the string representation of a number to its <see cref="Int32"/> equivalent.
		/// <para>A return value indicates whether the conversion succeeded or failed.</para>
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static bool TryParse(string s, int startIndex, int length, out int result)
		{
			result = 0;

			for (int i = startIndex + length; startIndex < i; startIndex++)
			{
				char c = s[startIndex];
				if ('0' <= c && c <= '9')
					result = result * 10 + c - '0';
				else
				{
					result = 0;
					return false;
				}
			}

			return true;
		}

		/// <summary>Converts the string representation of a number with hex representation to its <see cref="Int32"/> equivalent.
		/// <para>A return value indicates whether the conversion succeeded or failed.</para>
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static bool TryParseHex(string s, out int result)
		{
			result = 0;
			if (s.Length == 0)
				return false;

			for (int i = 0, len = s.Length; i < len; i++)
			{
				char c = s[i];

				if ('0' <= c && c <= '9')
					result = (result << 4) + c - '0';
				else if ('A' <= c && c <= 'F')
					result = (result << 4) + c - 'A' + 10;
				else if ('a' <= c && c <= 'f')
					result = (result << 4) + c - 'a' + 10;
				else
				{
					result = 0;
					return false;
				}
			}

			return true;
		}

		/// <summary>Converts the string representation of a number with hex representation to its <see cref="Int32"/> equivalent.
		/// <para>A return value indicates whether the conversion succeeded or failed.</para>
		/// </summary>
		/// <remarks>This does not handle -ve numbers.</remarks>
		public static bool TryParseHex(string s, int startIndex, int length, out int result)
		{
			result = 0;

			for (int i = startIndex + length; startIndex < i; startIndex++)
			{
				char c = s[startIndex];

				if ('0' <= c && c <= '9')
					result = (result << 4) + c - '0';
				else if ('A' <= c && c <= 'F')
					result = (result << 4) + c - 'A' + 10;
				else if ('a' <= c && c <= 'f')
					result = (result << 4) + c - 'a' + 10;
				else
				{
					result = 0;
					return false;
				}
			}
			return true;
		}
	}
}
