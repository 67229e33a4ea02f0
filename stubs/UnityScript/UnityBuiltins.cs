// Stand-in for the UnityScript/Boo runtime (UnityScript.Lang), written for this game's build.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>
		/// Reads the leading integer of a string, as JavaScript does: leading white space and a
		/// sign are allowed and parsing stops at the first non-digit ("13.5" gives 13, "42abc"
		/// 42). A string with no leading digits gives 0.
		/// </summary>
		public static int parseInt(string value)
		{
			if (value == null)
			{
				return 0;
			}
			string text = value.Trim();
			int i = 0;
			bool negative = false;
			if (i < text.Length && (text[i] == '-' || text[i] == '+'))
			{
				negative = text[i] == '-';
				i++;
			}
			long result = 0;
			while (i < text.Length && text[i] >= '0' && text[i] <= '9')
			{
				result = result * 10 + (text[i] - '0');
				if (result > (long)int.MaxValue + 1)
				{
					throw new System.OverflowException("parseInt: " + value);
				}
				i++;
			}
			if (negative)
			{
				result = -result;
			}
			return checked((int)result);
		}
	}
}
