/*
 * The kinds of poker window that the program tells apart. Slot's static tables are indexed by
 * these values, and PokerToucher.Type returns them.
 */
namespace PartyPlanner
{
    public static class PokerTables
    {
        public const int PARTY_TABLE = 0;
        public const int PARTY_LOBBY = 1;
        public const int INVALID = 2;
    }
}
