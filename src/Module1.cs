/*
 * Builds a string by XOR-ing every character with a key, and returns it only to callers in the
 * same assembly; callers from any other assembly get null.
 */
using System.Reflection;
using System.Text;

class Module1
{
    public static string SERT(string text, int key)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // Only the key's low 16 bits reach the result, because the XOR is cast back to
                // char.
                builder.Append((char)(c ^ key));
            }
            return builder.ToString();
        }
        return null;
    }
}
