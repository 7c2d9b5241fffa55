using System.Text.RegularExpressions;

namespace Lorsalio
{
    public static class TextUtils
    {
        // One '@', no spaces, and a dot in the part after the '@'.
        static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        // One word: no spaces. Lengths are the account server's to judge.
        static readonly Regex Username = new Regex(@"^\S+$");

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
