using System.Collections.Generic;

public static class DictionaryExtend
{
    /// <summary>
    /// The value under key, or defaultValue when the key is absent.
    /// </summary>
    public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue defaultValue = default)
    {
        return dict.TryGetValue(key, out var value) ? value : defaultValue;
    }
}
