/*
 * Defines a two-value switch that turns translation on or off.
 */
namespace Norrizo.Ralvivia.Data
{
    public enum TranslationMode
    {
        On, Off
    }
}
