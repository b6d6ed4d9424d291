/*
 * Trims a string and turns null, empty or whitespace-only input into null.
 */
namespace Utility
{
    public static class Toolkit
    {
        public static string Trim(string value)
        {
            string trimmed = value?.Trim();
            return string.IsNullOrEmpty(trimmed) ? null : trimmed;
        }
    }
}
