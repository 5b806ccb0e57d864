/*
 * Hex text for one byte: AsHex gives minimal uppercase digits, so 10 becomes "A", while AsHex2
 * pads to two, "0A".
 */
namespace ObdeVik
{
    public static class ExtByte
    {
        public static string AsHex(this byte number)
        {
            return number.ToString("X");
        }

        public static string AsHex2(this byte number)
        {
            return number.ToString("X2");
        }
    }
}
