/*
 * Shuffle reorders a list in place, Fisher–Yates style, swapping each position from the end with
 * an index drawn from RandomService. Random returns the element at a random index.
 */
using System.Collections.Generic;

public static class ListExtensions
{
    public static void Shuffle<T>(this IList<T> list)
    {
        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = RandomService.App.Int(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

    public static T Random<T>(this IList<T> list)
    {
        return list[RandomService.App.Int(0, list.Count)];
    }
}
