/*
 * Start switches on the inspector value Allicode, with a case for each of the codes 0 to 3 and no
 * other work.
 */
using UnityEngine;
public class Alliskinchanger : MonoBehaviour
{
    public int Allicode;
    private void Start()
    {
        switch (Allicode)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
        }
    }
}
