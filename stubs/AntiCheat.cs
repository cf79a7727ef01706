// Stand-in for Code Stage's Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes): the package
// can't be had from a registry. ObscuredInt behaves as an int and ObscuredPrefs stores ints plainly,
// apart from PlayerPrefs keys of the same name; there is no obfuscation.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredInt : IEquatable<ObscuredInt>
    {
        [UnityEngine.SerializeField] int value;

        ObscuredInt(int value) { this.value = value; }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.value; }

        public bool Equals(ObscuredInt other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredInt o && Equals(o); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }

    public static class ObscuredPrefs
    {
        static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>(StringComparer.Ordinal);

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void DeleteAll() { ints.Clear(); }

        /// <summary>The stored keys and values, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, int>> All { get { return ints; } }
    }
}
