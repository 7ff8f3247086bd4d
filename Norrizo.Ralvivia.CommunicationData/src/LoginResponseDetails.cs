/*
 * Integer-valued enum with three LoginZero reasons numbered 0 to 2, then LoginDelta at 3.
 */
namespace Norrizo.Ralvivia.CommunicationData

{
    public enum LoginResponseDetails
    {
        LoginZeroOnRequest = 0,   // Req premier login

        LoginZeroOnStructChange = 1,

        LoginZeroOnDiffError = 2,

        LoginDelta = 3

    }
}
