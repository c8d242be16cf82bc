/*
 * Holds integer flag values, two of which are zero.
 */
namespace App
{
    public class VersionConstants
    {
        public const int DefaultFlags = 0;
        public const int NoFlags = 0;
        public const int ExtendedFlags = 1167;
    }
}
