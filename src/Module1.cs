/*
 * Returns a copy of a string with each character XOR-ed with a key, or null when the caller is in
 * another assembly.
 */
using System.Linq;
using System.Reflection;
using System.Text;

internal static class Module1
{
    public static string SERT(this string e, int n)
    {
        string result;
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            result = null;
        }
        else
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (char value in e)
            {
                // The character code is XOR-ed with the whole int key, and the cast to char keeps
                // only the low 16 bits.
                stringBuilder.Append((char)(value ^ n));
            }

            result = stringBuilder.ToString();
        }

        return result;
    }
}
