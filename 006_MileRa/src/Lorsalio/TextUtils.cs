using System.Text.RegularExpressions;

namespace Lorsalio
{
    public static class TextUtils
    {
        // One '@', no spaces, and a dot in the part after the '@'.
        static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        // 3 to 20 letters, digits, '_', '.' or '-'.
        static readonly Regex Username = new Regex(@"^[A-Za-z0-9_.\-]{3,20}$");

        public static bool IsValidEmail(string text)
        {
            return Email.IsMatch(text);
        }

        public static bool IsValidUsername(string text)
        {
            return Username.IsMatch(text);
        }
    }
}
