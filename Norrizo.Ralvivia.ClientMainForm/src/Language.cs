/*
 * Lists the language choices; Default is declared first, so it has value zero.
 */
namespace Norrizo.Ralvivia.ClientMainForm {
    public enum Language {
        Default,
        English,
        French
    }
}
