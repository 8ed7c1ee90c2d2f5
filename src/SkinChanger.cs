/*
 * At start, swaps the Animator's controller for a skin matching the chosen character's level, in
 * tiers of ten levels up to 50. Any other character number keeps the existing controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkinChanger : MonoBehaviour
{
    Animator ani;

    public List<RuntimeAnimatorController> worSkin;
    public List<RuntimeAnimatorController> magSkin;
    // Use this for initialization
    void Start()
    {
        ani = GetComponent<Animator>();
        switch (DataHub.charactorNum)
        {
            //전사
            case 0:
               
                // Thresholds are checked from the highest down and the first match wins: worLv 27
                // fails 50, 40 and 30 and takes worSkin[2]. Each list needs six entries.
                if(DataHub.worLv >= 50)
                {
                    ani.runtimeAnimatorController = worSkin[5];
                }
                else if (DataHub.worLv >= 40)
                {
                    ani.runtimeAnimatorController = worSkin[4];
                }
                else if (DataHub.worLv >= 30)
                {
                    ani.runtimeAnimatorController = worSkin[3];
                }
                else if (DataHub.worLv >= 20)
                {
                    ani.runtimeAnimatorController = worSkin[2];
                }
                else if (DataHub.worLv >= 10)
                {
                    ani.runtimeAnimatorController = worSkin[1];
                }
                else
                {
                    ani.runtimeAnimatorController = worSkin[0];
                }
                break;
            //마법사
            case 1:
                
                // The mage chain uses the same tiers, applied to magLv and magSkin.
                if (DataHub.magLv >= 50)
                {
                    ani.runtimeAnimatorController = magSkin[5];
                }
                else if (DataHub.magLv >= 40)
                {
                    ani.runtimeAnimatorController = magSkin[4];
                }
                else if (DataHub.magLv >= 30)
                {
                    ani.runtimeAnimatorController = magSkin[3];
                }
                else if (DataHub.magLv >= 20)
                {
                    ani.runtimeAnimatorController = magSkin[2];
                }
                else if (DataHub.magLv >= 10)
                {
                    ani.runtimeAnimatorController = magSkin[1];
                }
                else
                {
                    ani.runtimeAnimatorController = magSkin[0];
                }
                break;
        }


        
    }
}
