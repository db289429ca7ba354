/*
 * Shared static record of gear-puzzle progress, read and written by Collider_Gears and
 * Collider_parrot.
 */
namespace Assets.All_Scripts.alrolio_spo
{
    public class Status_ADDED_Gears
    {
        public static Status_ADDED_Gears Inst = new Status_ADDED_Gears();
        public bool status_Level = false;
        public bool status_Parrot = false;
        /// <summary>
        /// One entry per gear slot, 0 for empty and 1 for placed, in chain order yellow, pink,
        /// blue, violet, green.
        /// </summary>
        public int[] mas_added = { 0, 0, 0, 0, 0 };
     
    }
}
