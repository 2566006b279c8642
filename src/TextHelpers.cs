using System;

/*
 * Registration helpers (other version: Crypto.Upgrade / Decrypt / Verify / Base64Decode).
 * The licence itself is granted only by the vendor's licence server; Verify is a local
 * plausibility check before the server is asked.
 */
internal static class TextHelpers
{
    internal static class LicenseCrypto
    {
        // Upgrade: the serial of this installation in its current form (32 upper-case hex digits).
        // Empty -> derived from the machine (stable, so every caller gets the same one); older forms -> hashed into the current one.
        public static string hc(string serial)
        {
            string s = (serial == null) ? string.Empty : serial.Trim();
            if (IsHex32(s))
            {
                return s.ToUpperInvariant();
            }
            if (s.Length == 0)
            {
                s = "RalviDor|" + Environment.MachineName.ToUpperInvariant();
            }
            return TextUtils.HashPasswordForConfig(s);
        }

        // Decrypt: the machine code shown in the registration dialog, sent to the licence server as "sn".
        // serial_type 2 gives the second form; any other value the first.
        public static string hc(int serial_type, string serial)
        {
            int type = (serial_type == 2) ? 2 : 1;
            return TextUtils.ScrambleSegments(TextUtils.HashPasswordForConfig(type + "|" + hc(serial)));
        }

        // Verify: whether the registration fields belong to the machine code.
        // The key (32 hex digits; dashes and spaces ignored) is bound to code, name, phone, expire date and company.
        public static bool hc(string code, string name, string key, string phone, string expire, string company)
        {
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(name) || key == null || key.Trim().Length < 32)
            {
                return false;
            }
            string given = key.Replace("-", string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
            if (!IsHex32(given))
            {
                return false;
            }
            string bound = TextUtils.ScrambleSegments(TextUtils.HashPasswordForConfig(
                code + "|" + name + "|" + phone + "|" + expire + "|" + company));
            return given == bound;
        }

        // Base64Decode: the licence server's answer; text that is not Base64 (e.g. "ERROR:" + message) comes back unchanged.
        public static string he(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            try
            {
                return TextUtils.Base64Decode(StringResources.Get(518076833), text.Trim());
            }
            catch (FormatException)
            {
                return text;
            }
        }

        private static bool IsHex32(string s)
        {
            if (s.Length != 32)
            {
                return false;
            }
            foreach (char c in s)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
