/*
 * Defines the integer codes used for the Action property and for each part's transfer encoding.
 */
namespace MIMELib
{
    public enum TAction
    {
        mimeIdle = 0,
        mimeDecodeFromFile = 1,
        mimeDecodeFromString = 2,
        mimeEncodeToFile = 3,
        mimeEncodeToString = 4,
        mimeResetData = 5
    }

    public enum TPartEncoding
    {
        pe7Bit = 0,
        peQuotedPrintable = 1,
        peBase64 = 2,
        pe8Bit = 3,
        peBinary = 4
    }
}
