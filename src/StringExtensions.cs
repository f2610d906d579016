/*
 * Joins array elements into one string, with the delimiter placed only between them.
 */
using System.Text;

public static class StringExtensions
{
    public static string ToFormattedString<T>(this T[] arr, string delimiter)
    {
        StringBuilder sb = new StringBuilder();
        if (arr.Length == 0)
        {
            return sb.ToString();
        }
        // Every element but the last gets a delimiter, so {1,2,3} with ", " gives "1, 2, 3".
        for (int i = 0; i < arr.Length - 1; i++)
        {
            sb.Append(arr[i].ToString() + delimiter);
        }
        sb.Append(arr[arr.Length - 1]);
        return sb.ToString();
    }
}
