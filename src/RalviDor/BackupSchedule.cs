using System;
using System.Data;
using System.Globalization;

/// <summary>
/// 依项目的计划设定算出下次备份时间（yyyy-MM-dd HH:mm:ss）
/// </summary>
internal static class BackupSchedule
{
    public static string NextTime(int _Id)
    {
        DatabaseHelper _SqliteData = new DatabaseHelper();
        DataRow _dr = _SqliteData.QueryFirstRow("select * from backup_list where id=" + _Id);
        if (_dr == null)
        {
            return string.Empty;
        }
        DateTime _Now = DateTime.Now;
        string _Type = _dr["schedule_type"].ToString();
        //每天-按固定间隔值：现在加上间隔分钟
        if (_Type == "D" && _dr["schedule_other"].ToString() == StringResources.Get(518074887))
        {
            return _Now.AddMinutes(Math.Max(1, TextUtils.ToIntOrZero(_dr["schedule_once"].ToString()))).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        string[] _Begin = TextUtils.SplitText(_dr["schedule_begin"] + ":", ":");
        TimeSpan _Start = new TimeSpan(TextUtils.ToIntOrZero(_Begin[0]), TextUtils.ToIntOrZero(_Begin[1]), 0);
        string _Days = "," + _dr["schedule"] + ",";
        //往后找第一个被选中、且开始时间还没到的日子
        for (int i = 0; i <= 366; i++)
        {
            DateTime _Day = _Now.Date.AddDays(i);
            bool _Chosen = _Type == "D"
                || (_Type == "W" && _Days.IndexOf("," + (int)_Day.DayOfWeek + ",") != -1)
                || (_Type == "M" && _Days.IndexOf("," + _Day.Day + ",") != -1);
            if (_Chosen && _Day + _Start > _Now)
            {
                return (_Day + _Start).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }
        return string.Empty;
    }
}
