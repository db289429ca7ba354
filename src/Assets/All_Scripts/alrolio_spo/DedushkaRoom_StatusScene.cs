/*
 * Holds one shared status_Level that DedushkaRoom_Controller reads and resets.
 */
using UnityEngine;

namespace Assets.All_Scripts.alrolio_spo
{
    public class DedushkaRoom_StatusScene
    {
        public int status_Level;

        public static DedushkaRoom_StatusScene Inst = new DedushkaRoom_StatusScene();
    }
}
