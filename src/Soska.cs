/*
 * Makes the pacifier draggable while statusMove is true. Each drag frame moves it 10% of the way
 * toward the pointer's world position with z set to 0. Given_Soska clears statusMove.
 */
using System.Collections;
using UnityEngine;

public class Soska : MonoBehaviour
{
    public bool statusMove = true;

    private void OnMouseDown()
    {
        if(statusMove)
        {
        }
    }
    private void OnMouseUp()
    {
        if (statusMove)
        {
        }
    } 

    void OnMouseDrag(){
        if(statusMove) {
            Vector3 tempPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position =Vector3.Lerp(transform.position, new Vector3(tempPos.x, tempPos.y, 0), 0.1f);
        }
    }

    IEnumerator StartAnimHalo() {
        yield return new WaitForSeconds(2);
    }

}
