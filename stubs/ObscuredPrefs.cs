// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs: handed on to PlayerPrefs under the same keys,
// with no encoding (nothing the scripts do needs one).
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static int GetInt(string key, int default_value = 0) => PlayerPrefs.GetInt(key, default_value);
        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
        public static string GetString(string key, string default_value = "") => PlayerPrefs.GetString(key, default_value);
        public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
    }
}
