/*
 * Turns the shared warrior and magician levels held in DataHub into attack and health figures,
 * once for the current level (caculate) and once for the level above it (caculate2), so both can
 * be read side by side. Start runs both when the object starts. Only these two methods rewrite the
 * fields, so a level change needs another call to refresh them.
 */
using UnityEngine;
using UnityEngine.UI;

public class CACULATOR : MonoBehaviour
{
    public float worATK;
    public float magATK;
    public float worHP;
    public float magHP;

    /// <summary>
    /// The same four stats, computed for one level above the saved level.
    /// </summary>
    public float worATKup;
    public float magATKup;
    public float worHPup;
    public float magHPup;

    // Start is called before the first frame update
    void Start()
    {
        caculate();
        caculate2();
    }


    public void caculate()
    {
        worATK = 20f;
        magATK = 30f;
        worHP = 100f;
        magHP = 100f;

        // Warrior attack gains 4 on odd levels and 5 on even ones; with integer division, level 3
        // gives 20 + 2*4 + 1*5 = 33 and level 4 gives 20 + 2*4 + 2*5 = 38.
        if(DataHub.worLv % 2 == 0)
        {
            worATK = worATK + (DataHub.worLv / 2) * 4;
            worATK = worATK + (DataHub.worLv / 2) * 5;
        }
        else if(DataHub.worLv % 2 == 1)
        {
            worATK = worATK + ((DataHub.worLv / 2) + 1) * 4;
            worATK = worATK + (DataHub.worLv / 2) * 5;
        }

        worHP = worHP + (DataHub.worLv) * 30;

        magATK = magATK + (DataHub.magLv) * 5;
        // Magician health alternates the same way, 15 on odd levels and 30 on even ones: level 3
        // gives 100 + 2*15 + 1*30 = 160.
        if(DataHub.magLv % 2 == 0)
        {
            magHP = magHP + (DataHub.magLv / 2) * 15;
            magHP = magHP + (DataHub.magLv / 2) * 30;
        }
        else if(DataHub.magLv % 2 == 1)
        {
            magHP = magHP + ((DataHub.magLv / 2) + 1) * 15;
            magHP = magHP + (DataHub.magLv / 2) * 30;
        }
    }

    public void caculate2()
    {
        worATKup = 20f;
        magATKup = 30f;
        worHPup = 100f;
        magHPup = 100f;


        if ((DataHub.worLv + 1) % 2 == 0)
        {
            worATKup = worATKup + ((DataHub.worLv + 1) / 2) * 4;
            worATKup = worATKup + ((DataHub.worLv + 1) / 2) * 5;
        }
        else if ((DataHub.worLv + 1) % 2 == 1)
        {
            worATKup = worATKup + (((DataHub.worLv + 1) / 2) + 1) * 4;
            worATKup = worATKup + ((DataHub.worLv + 1) / 2) * 5;
        }

        worHPup = worHPup + (DataHub.worLv + 1) * 30;

        magATKup = magATKup + (DataHub.magLv + 1) * 5;
        if ((DataHub.magLv + 1) % 2 == 0)
        {
            magHPup = magHPup + ((DataHub.magLv + 1) / 2) * 15;
            magHPup = magHPup + ((DataHub.magLv + 1) / 2) * 30;
        }
        else if ((DataHub.magLv + 1) % 2 == 1)
        {
            magHPup = magHPup + (((DataHub.magLv + 1) / 2) + 1) * 15;
            magHPup = magHPup + ((DataHub.magLv + 1) / 2) * 30;
        }
    }
}
