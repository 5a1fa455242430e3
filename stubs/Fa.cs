// Stand-in for the Persian text fixer (System.Collections.Fa). Unity's Text draws left to right
// and does not join Arabic letters, so faConvert gives each letter its presentation form (isolated,
// final, initial or medial) by whether it joins its neighbours, makes lam-alef ligatures, and puts
// the characters in reverse order, keeping each run of digits or Latin letters in its own order.
using System.Collections.Generic;

namespace System.Collections
{
    public static class Fa
    {
        // Each letter's isolated form; its final, initial and medial forms follow it.
        static readonly Dictionary<char, int> isolated = new Dictionary<char, int>
        {
            ['ء'] = 0xFE80, ['آ'] = 0xFE81, ['أ'] = 0xFE83, ['ؤ'] = 0xFE85, ['إ'] = 0xFE87, ['ئ'] = 0xFE89,
            ['ا'] = 0xFE8D, ['ب'] = 0xFE8F, ['ة'] = 0xFE93, ['ت'] = 0xFE95, ['ث'] = 0xFE99, ['ج'] = 0xFE9D,
            ['ح'] = 0xFEA1, ['خ'] = 0xFEA5, ['د'] = 0xFEA9, ['ذ'] = 0xFEAB, ['ر'] = 0xFEAD, ['ز'] = 0xFEAF,
            ['س'] = 0xFEB1, ['ش'] = 0xFEB5, ['ص'] = 0xFEB9, ['ض'] = 0xFEBD, ['ط'] = 0xFEC1, ['ظ'] = 0xFEC5,
            ['ع'] = 0xFEC9, ['غ'] = 0xFECD, ['ف'] = 0xFED1, ['ق'] = 0xFED5, ['ك'] = 0xFED9, ['ل'] = 0xFEDD,
            ['م'] = 0xFEE1, ['ن'] = 0xFEE5, ['ه'] = 0xFEE9, ['و'] = 0xFEED, ['ي'] = 0xFEF1,
            ['پ'] = 0xFB56, ['چ'] = 0xFB7A, ['ژ'] = 0xFB8A, ['ک'] = 0xFB8E, ['گ'] = 0xFB92, ['ی'] = 0xFBFC,
        };
        const string joins_no_next = "اآأإدذرزژوؤةء";
        static readonly Dictionary<char, int> lam_alef = new Dictionary<char, int>
        {
            ['آ'] = 0xFEF5, ['أ'] = 0xFEF7, ['إ'] = 0xFEF9, ['ا'] = 0xFEFB,
        };

        static bool joins_previous(char c) => isolated.ContainsKey(c) && c != 'ء';
        static bool joins_next(char c) => isolated.ContainsKey(c) && joins_no_next.IndexOf(c) < 0;

        public static string faConvert(string text)
        {
            var shaped = new List<char>();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (!isolated.ContainsKey(c)) { shaped.Add(c); continue; }
                bool before = i > 0 && joins_next(text[i - 1]) && joins_previous(c);
                if (c == 'ل' && i + 1 < text.Length && lam_alef.TryGetValue(text[i + 1], out int ligature))
                {
                    shaped.Add((char)(ligature + (before ? 1 : 0)));
                    i++;
                    continue;
                }
                bool after = joins_next(c) && i + 1 < text.Length && joins_previous(text[i + 1]);
                int form = before && after ? 3 : after ? 2 : before ? 1 : 0;
                shaped.Add((char)(isolated[c] + form));
            }
            var result = new Text.StringBuilder();
            for (int end = shaped.Count; end > 0;)
            {
                int start = end - 1;
                while (start > 0 && keeps_order(shaped[start]) && keeps_order(shaped[start - 1])) start--;
                for (int k = start; k < end; k++) result.Append(shaped[k]);
                end = start;
            }
            return result.ToString();
        }

        static bool keeps_order(char c) => char.IsDigit(c) || char.IsAsciiLetter(c);
    }
}
