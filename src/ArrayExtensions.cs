/*
 * Picks an index at random, weighted by each entry, by drawing a value between 0 and the total and
 * walking the running sums until they reach it.
 */
using System.Linq;
using UnityEngine;

public static class ArrayExtensions
{
    public static int GetRandomWeightedIndex(this float[] weights)
    {
        var weightSum = weights.Sum();
        var value = Random.Range(0f, weightSum);
        var sum = 0f;
        for (var i = 0; i < weights.Length; i++)
        {
            sum += weights[i];
            // Example: weights {1, 3} and value 2.5 give sums 1 then 4, so index 1 is returned. An
            // empty array returns 0.
            if (sum >= value)
            {
                return i;
            }
        }

        return 0;
    }
}
