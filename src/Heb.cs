/*
 * Reverses a string by swapping characters pairwise from both ends inward; LaJola uses it whenever
 * heb is set.
 */
namespace sideClasses
{
	public class Heb
	{
		public Heb()
		{
		}
    public static string reverse(string st)
    {
      char[] chars = st.ToCharArray();
      for (int i = 0; i < (chars.Length / 2); i++)
      {
        char tmp = chars[i];
        chars[i] = chars[chars.Length - 1 - i];
        chars[st.Length - 1 - i] = tmp;
      }
      return new string(chars);
		}

	}
}
