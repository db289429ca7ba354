/*
 * Shared static instance holding game-wide flags; Start_hand_anim uses show_hand to show its hint
 * hand once.
 */
namespace Assets.All_Scripts.alrolio_spo
{
    public class Stat_GAME
    {
        public static  Stat_GAME Inst = new Stat_GAME();
        public bool status_buy_game = false;
        public bool stat_sound_loop = false;
        public bool show_hand = true;
        public int sozdan = 0;
     
    }
}
