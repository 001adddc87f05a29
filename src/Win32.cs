/*
 * The AnimateWindow flags of User32, for the forms that animate through it.
 */
namespace PartyPlanner
{
    public static class Win32
    {
        public const int AW_HOR_POSITIVE = 0x00000001;
        public const int AW_HOR_NEGATIVE = 0x00000002;
        public const int AW_VER_POSITIVE = 0x00000004;
        public const int AW_HIDE = 0x00010000;
        public const int AW_SLIDE = 0x00040000;
        public const int AW_BLEND = 0x00080000;
    }
}
