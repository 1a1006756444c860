/*
 * Returns value with each character XORed by key and cut to 16 bits, or null when the calling
 * assembly differs from this one.
 */
using System.Linq;
using System.Reflection;
using System.Text;
class Module1
{
	public static string SERT(string value, int key)
	{
		if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int index = 0;
			while (index < value.Length)
			{
				char c = value[index];
				// Example: key 1 turns 'A' (65) into '@' (64).
				stringBuilder.Append((char)(c ^ key));
				index++;
			}
			return stringBuilder.ToString();
		}
		return null;
	}
}
