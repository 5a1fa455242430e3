// Stand-in for the game's web server (www.game-studio.example, www.kidsquiz.example), which WWW asks
// in process. It answers by page and keeps its state for the run: the SMS codes sent (and checks the
// one typed), the products on sale, the discount codes and the payments. It is a billing stand-in:
// nothing is paid and no code exists unless the host's own call (a test's) records it.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public static class GameServer
{
    // The SMS inbox of each number, read as the phone would.
    public static Dictionary<string, string> inbox = new Dictionary<string, string>();
    static Dictionary<string, string> offers = new Dictionary<string, string>();
    static Dictionary<string, (int count, int how)> codes = new Dictionary<string, (int, int)>();
    static HashSet<string> payments = new HashSet<string>();

    public static void Reset()
    {
        inbox.Clear(); offers.Clear(); codes.Clear(); payments.Clear();
    }

    public static void Sell(string product, int amount, int amount_new = 0, string code = "", string description = "")
        => offers[product] = $"amount{amount}/amountnew{amount_new}/codt{code}/description{description}";

    public static void AddCode(string code, int uses, int percent) => codes[code] = (uses, percent);
    public static int UsesLeft(string code) => codes.TryGetValue(code, out var c) ? c.count : 0;
    public static void RecordPayment(string product, string number, string device) => payments.Add($"{product};{number};{device}");

    internal static string Answer(string url)
    {
        var match = Regex.Match(url, @"^https?://www\.(game-studio|kidsquiz)\.example(/[^?]*)\?[^=]*=(.*)$");
        if (!match.Success) return "";
        string value = match.Groups[3].Value;
        string[] parts = value.Split(';');
        switch (match.Groups[2].Value)
        {
            case "/sms/SMS.php":
                if (!Regex.IsMatch(parts[0], @"^09\d{9}$")) return "1";
                Console.WriteLine($"SMS to {parts[0]}: {parts[1]}");
                inbox[parts[0]] = parts[1];
                return "0";
            case "/sms/logincod.php":
                return inbox.TryGetValue(parts[1], out var sent) && sent == parts[0] ? "ha" : "na";
            case "/sms/delcod.php":
                inbox.Remove(parts[0]);
                return "0";
            case "/boobi/ret.php":
                return payments.Contains(value) ? "ertesh" : "nanertesh";
            case "/user/userdowoom/showtkhfif.php":
                return offers.TryGetValue(value, out var offer) ? offer : "nanertesh";
            case "/user/userdowoom/checktakhfif.php":
                return codes.TryGetValue(value, out var c) ? $"codt{value}/count{c.count}/how{c.how}" : "codt/count0/how0";
            case "/user/userdowoom/utkhfif.php":
                if (codes.TryGetValue(value, out var used)) codes[value] = (used.count - 1, used.how);
                return "0";
        }
        return "";
    }
}
