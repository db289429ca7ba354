/*
 * Holds one static level flag that the room controller reads and clears.
 */
namespace Assets.All_Scripts.alrolio_spo
{
    public class Status_Scene_Papa_Leo
    {
        public bool status_Level;

        public static Status_Scene_Papa_Leo Inst = new Status_Scene_Papa_Leo();
    }
}
