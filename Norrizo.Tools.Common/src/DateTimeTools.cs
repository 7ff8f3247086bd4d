/*
 * Static helpers that convert between DateTime and POSIX seconds, and render TimeSpan values as
 * text, either as unit-labelled parts or as zero-padded hours:minutes:seconds.
 */
namespace Norrizo.Tools.Common
{
  using System;

  public class DateTimeTools
  {
    public static DateTime ConvertFromPosixTimestamp(double timestamp)
    {
      // The epoch has unspecified Kind, so the returned DateTime carries no time-zone marking.
      DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
      return epoch.AddSeconds(timestamp);
    }

    public static double ConvertToPosixTimestamp(DateTime dateTime)
    {
      DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
      double ts = (dateTime - epoch).TotalSeconds;
      // Floor drops fractional seconds toward negative infinity, e.g. 1.7 gives 1 and -0.5 gives
      // -1.
      return Math.Floor(ts);
    }

    public static string TimeSpanFormatFancy(TimeSpan span)
    {
      // The largest positive unit picks the starting part and all smaller units follow, e.g. 5
      // minutes exactly gives "5m 0s 0ms".
      if (span.Days > 0)
        return span.Days + "d " + span.Hours + "h " + span.Minutes + "m " +
          span.Seconds + "s " + span.Milliseconds + "ms";
      else if (span.Hours > 0)
        return span.Hours + "h " + span.Minutes + "m " + span.Seconds + "s " +
          span.Milliseconds + "ms";
      else if (span.Minutes > 0)
        return span.Minutes + "m " + span.Seconds + "s " +
          span.Milliseconds + "ms";
      else if (span.Seconds > 0)
        return span.Seconds + "s " + span.Milliseconds + "ms";
      else
        return span.Milliseconds + "ms";
    }

    public static string TimeSpanFormat(TimeSpan span)
    {
      string ret;

      // TotalHours folds days into hours, so 1 day 2 hours gives "26"; padding sets only a minimum
      // width.
      ret = ((int) span.TotalHours).ToString().PadLeft(2, '0') + ":";
      ret += span.Minutes.ToString().PadLeft(2, '0') + ":";
      ret += span.Seconds.ToString().PadLeft(2, '0');

      return ret;
    }

    public static string TimeSpanFormatWithMilliseconds(TimeSpan span)
    {
      string ret;

      ret = ((int) span.TotalHours).ToString().PadLeft(2, '0') + ":";
      ret += span.Minutes.ToString().PadLeft(2, '0') + ":";
      ret += span.Seconds.ToString().PadLeft(2, '0') + ".";
      // Milliseconds are padded to three digits, so 5 gives "005".
      ret += span.Milliseconds.ToString().PadLeft(3, '0');

      return ret;
    }
  }
}
