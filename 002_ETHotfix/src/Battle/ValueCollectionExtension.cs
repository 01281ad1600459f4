/*
 * Runs the action on every value of a dictionary's value collection, in the collection's
 * enumeration order.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class ValueCollectionExtension
    {
        public static void ForEach<K, V>(this Dictionary<K, V>.ValueCollection values, Action<V> action)
        {
            foreach (V value in values)
            {
                action(value);
            }
        }
    }
}
