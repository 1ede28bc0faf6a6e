/*
 * Regular-expression checks of whether a string is a valid identifier.
 */
namespace Welririx.Core
{
    using System.Text.RegularExpressions;

    public class Validation
    {
        public static bool IsValidIdentifier(string id)
        {
            return Regex.IsMatch(id, @"^[_a-zA-Z]+\w*\z");
        }

        public static bool IsValidIdentifierWithoutUnderscore(string id)
        {
            // Like the pattern above, but the first character cannot be an underscore: "_a" fails,
            // while "a_" passes.
            return Regex.IsMatch(id, @"^[a-zA-Z]+\w*\z");
        }
    }
}
