using System;
using System.Globalization;

// FTP 列表中的一项（文件或文件夹）
public sealed class FileEntry
{
    private static readonly string[] _DosFormats = new string[] { "MM-dd-yy hh:mmtt", "MM-dd-yyyy hh:mmtt", "MM-dd-yy HH:mm", "MM-dd-yyyy HH:mm" };

    public string Name { get; private set; }

    public bool IsDirectory { get; private set; }

    public long Size { get; private set; }

    // 修改时间（精确到分钟，秒为 0）
    public DateTime Modified { get; private set; }

    // 解析 LIST 的一行，支持 Unix 与 DOS/IIS 两种格式；无法解析、"." 与 ".." 返回 null
    internal static FileEntry Parse(string line)
    {
        if (string.IsNullOrEmpty(line) || line.Trim().Length == 0)
        {
            return null;
        }
        FileEntry _Entry = char.IsDigit(line[0]) ? ParseDos(line) : ParseUnix(line);
        if (_Entry == null || _Entry.Name.Length == 0 || _Entry.Name == "." || _Entry.Name == "..")
        {
            return null;
        }
        return _Entry;
    }

    // 例："01-02-24  02:03PM       <DIR>          name"、"01-02-24  02:03PM                 1234 name"
    private static FileEntry ParseDos(string line)
    {
        int _Pos = 0;
        string _Date = NextToken(line, ref _Pos);
        string _Time = NextToken(line, ref _Pos);
        string _SizeText = NextToken(line, ref _Pos);
        while (_Pos < line.Length && char.IsWhiteSpace(line[_Pos]))
        {
            _Pos++;
        }
        DateTime _Modified;
        if (_SizeText == null || _Pos >= line.Length
            || !DateTime.TryParseExact(_Date + " " + _Time, _DosFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out _Modified))
        {
            return null;
        }
        FileEntry _Entry = new FileEntry();
        _Entry.Name = line.Substring(_Pos);
        _Entry.Modified = _Modified;
        if (string.Equals(_SizeText, "<DIR>", StringComparison.OrdinalIgnoreCase))
        {
            _Entry.IsDirectory = true;
            return _Entry;
        }
        long _Size;
        if (!long.TryParse(_SizeText, NumberStyles.Integer, CultureInfo.InvariantCulture, out _Size))
        {
            return null;
        }
        _Entry.Size = _Size;
        return _Entry;
    }

    // 例："drwxr-xr-x 1 owner group 4096 Jan 02 2024 name with space"、"-rw-r--r-- 1 owner group 12 Mar 05 14:20 name"
    private static FileEntry ParseUnix(string line)
    {
        char _Type = line[0];
        if (_Type != '-' && _Type != 'd' && _Type != 'l')
        {
            return null;
        }
        int _Pos = 0;
        string _Prev = null;
        string _Token = NextToken(line, ref _Pos);
        while (_Token != null)
        {
            // 找到 "月 日 时间/年份"，其前一项为大小
            int _Month = Array.IndexOf(CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedMonthNames, _Token) + 1;
            int _Save = _Pos;
            if (_Month > 0 && _Prev != null)
            {
                string _Day = NextToken(line, ref _Pos);
                string _TimeOrYear = NextToken(line, ref _Pos);
                long _Size;
                DateTime _Modified;
                if (_TimeOrYear != null && _Pos < line.Length - 1
                    && long.TryParse(_Prev, NumberStyles.Integer, CultureInfo.InvariantCulture, out _Size)
                    && TryUnixDate(_Month, _Day, _TimeOrYear, out _Modified))
                {
                    FileEntry _Entry = new FileEntry();
                    // 日期后只隔一个空格，文件名可含空格
                    _Entry.Name = line.Substring(_Pos + 1);
                    if (_Type == 'l' && _Entry.Name.IndexOf(" -> ") > 0)
                    {
                        _Entry.Name = _Entry.Name.Substring(0, _Entry.Name.IndexOf(" -> "));
                    }
                    _Entry.IsDirectory = _Type == 'd';
                    _Entry.Size = _Size;
                    _Entry.Modified = _Modified;
                    return _Entry;
                }
            }
            _Pos = _Save;
            _Prev = _Token;
            _Token = NextToken(line, ref _Pos);
        }
        return null;
    }

    // "HH:mm" 没有年份：取今年，若晚于现在（留一天时区余量）则取去年
    private static bool TryUnixDate(int month, string day, string timeOrYear, out DateTime modified)
    {
        modified = DateTime.MinValue;
        int _Day;
        if (day == null || !int.TryParse(day, NumberStyles.None, CultureInfo.InvariantCulture, out _Day) || _Day < 1 || _Day > 31)
        {
            return false;
        }
        try
        {
            if (timeOrYear.IndexOf(':') > 0)
            {
                DateTime _Time = DateTime.ParseExact(timeOrYear, "H:mm", CultureInfo.InvariantCulture);
                int _Year = DateTime.Now.Year;
                if (_Day > DateTime.DaysInMonth(_Year, month) || new DateTime(_Year, month, _Day, _Time.Hour, _Time.Minute, 0) > DateTime.Now.AddDays(1))
                {
                    _Year--;
                }
                modified = new DateTime(_Year, month, _Day, _Time.Hour, _Time.Minute, 0);
                return true;
            }
            modified = new DateTime(int.Parse(timeOrYear, NumberStyles.None, CultureInfo.InvariantCulture), month, _Day);
            return true;
        }
        catch (FormatException)
        {
            return false;
        }
        catch (OverflowException)
        {
            return false;
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }

    // 取下一个以空白分隔的项，没有时返回 null
    private static string NextToken(string line, ref int pos)
    {
        while (pos < line.Length && char.IsWhiteSpace(line[pos]))
        {
            pos++;
        }
        if (pos >= line.Length)
        {
            return null;
        }
        int _Start = pos;
        while (pos < line.Length && !char.IsWhiteSpace(line[pos]))
        {
            pos++;
        }
        return line.Substring(_Start, pos - _Start);
    }
}
