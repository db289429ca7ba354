/*
 * Shared static scene state; Start_hand_anim shows its hint hand only while status_Level is true.
 */
namespace Assets.All_Scripts.alrolio_spo
{
    public class Status_Start_Scene
    {
        public static Status_Start_Scene Inst = new Status_Start_Scene();
        public bool status_Level;
        public bool[] status_Scenes_all = { true, true, true, true, true, true, true, true, true, true ,};

        /// <summary>
        /// Sets every scene flag back to true, the initial value, for whatever length the array
        /// has.
        /// </summary>
        public void Clear_data()
        {
            for (int i = 0; i < status_Scenes_all.Length; i++)
            {
                status_Scenes_all[i] = true;
            }
        }
    

    }


}
