/*
 * Shared static holder of the room's exit flag, read and cleared by AlrolioRoom_Controller.
 */
namespace Assets.All_Scripts.alrolio_spo
{
    public class AlrolioRoom_status_scene
    {
        public bool status_Level;

        public static AlrolioRoom_status_scene Inst = new AlrolioRoom_status_scene();
    }
}
