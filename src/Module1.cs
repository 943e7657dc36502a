/*
 * Transforms strings by XOR of each character, either with one integer or with a key string
 * repeated along the text.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string e, int n)
	{
		// Runs only when called from within this same assembly; any other caller gets null.
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder result = new StringBuilder();
			string source = e;
			for (int index = 0; index < source.Length; index++)
			{
				char current = source[index];
				// The cast to char keeps only the low 16 bits of the XOR result.
				result.Append((char)(current ^ n));
			}

			return result.ToString();
		}

		return null;
	}

	public static string XorWithKey(string text, string key)
	{
		StringBuilder e = new StringBuilder();
		for (int n = 0; n < text.Length; n++)
		{
			char current = text[n];
			// The key repeats: with key "ab", index 3 uses key[1]; an empty key with non-empty
			// text throws on the modulo.
			uint keyChar = key[n % key.Length];
			e.Append((char)(current ^ keyChar));
		}

		return e.ToString();
	}

	public static string XorWithKeyAlt(string text, string key)
	{
		StringBuilder e = new StringBuilder();
		for (int n = 0; n < text.Length; n++)
		{
			char current = text[n];
			uint keyChar = key[n % key.Length];
			e.Append((char)(current ^ keyChar));
		}

		return e.ToString();
	}
}
