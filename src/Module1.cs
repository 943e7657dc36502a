/*
 * Transforms strings by XOR of each character, either with one integer or with a key string
 * repeated along the text.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string SERT(string text, int key)
	{
		// Runs only when called from within this same assembly; any other caller gets null.
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder result = new StringBuilder();
			for (int index = 0; index < text.Length; index++)
			{
				char current = text[index];
				// The cast to char keeps only the low 16 bits of the XOR result.
				result.Append((char)(current ^ key));
			}

			return result.ToString();
		}

		return null;
	}

	public static string XorWithKey(string text, string key)
	{
		StringBuilder result = new StringBuilder();
		for (int index = 0; index < text.Length; index++)
		{
			char current = text[index];
			// The key repeats: with key "ab", index 3 uses key[1]; an empty key with non-empty
			// text throws on the modulo.
			uint keyChar = key[index % key.Length];
			result.Append((char)(current ^ keyChar));
		}

		return result.ToString();
	}

	public static string XorWithKeyAlt(string text, string key)
	{
		StringBuilder result = new StringBuilder();
		for (int index = 0; index < text.Length; index++)
		{
			char current = text[index];
			uint keyChar = key[index % key.Length];
			result.Append((char)(current ^ keyChar));
		}

		return result.ToString();
	}
}
