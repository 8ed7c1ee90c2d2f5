/*
 * Replaces this object's Image sprite with the flag at the chosen language index.
 */
using System.Collections.Generic; //리스트컬랙션
using UnityEngine;
using UnityEngine.UI;

public class Flagchanger : MonoBehaviour
{
    public List<Sprite> flag;

    public void flagchange(int i)
    {
        gameObject.GetComponent<Image>().sprite = flag[i];
    }
}
