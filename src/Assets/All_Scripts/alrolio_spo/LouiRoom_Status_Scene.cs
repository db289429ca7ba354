/*
 * A single static instance carries a flag the Loui room reads on start.
 */
namespace Assets.All_Scripts.alrolio_spo {

    public class LouiRoom_Status_Scene {

        public bool status_Level;
        public static LouiRoom_Status_Scene Inst = new LouiRoom_Status_Scene();

    }
}
