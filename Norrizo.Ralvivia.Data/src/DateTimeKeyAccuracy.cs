/*
 * Lists date-time key precisions, from Year (0) down to Second (5).
 */
namespace Norrizo.Ralvivia.Data
{
    public enum DateTimeKeyAccuracy
    {
        Year, Month, Day, Hour, Minute, Second
    }

}
