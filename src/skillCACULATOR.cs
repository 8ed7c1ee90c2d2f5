/*
 * Fills the level and damage labels for five warrior skills and five mage skills. Awake has
 * CACULATOR compute its stats first, then calls caculate for indices 0 to 4; caculate can also be
 * called later to refresh one index. Each call writes that index's warrior skill, then its mage
 * skill, into two parallel sets of labels showing current and next level.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class skillCACULATOR : MonoBehaviour
{
    private CACULATOR cACULATOR;
    private DataHub dataHub;
    private float standardDMG;
    private float addDMG;
    private float skillDMG;

    /// <summary>
    /// The tr_ and st_ groups receive identical strings. Each list is indexed by skill number and
    /// needs five entries.
    /// </summary>
    [Header("")]
    public List<Text> tr_wor_skill;
    public List<Text> tr_wor_skill_up;
    public List<Text> tr_mag_skill;
    public List<Text> tr_mag_skill_up;

    [Header("")]
    public List<Text> st_wor_skill;
    public List<Text> st_wor_skill_up;
    public List<Text> st_mag_skill;
    public List<Text> st_mag_skill_up;
    

    // Use this for initialization
    void Awake()
    {
        cACULATOR = GetComponent<CACULATOR>();
        dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        cACULATOR.caculate();


        for (int i = 0; i < 5; i++)
        {
            caculate(i);
        }
    }

    public void caculate(int skillcount)
    {
        if (!dataHub)
        {
            dataHub = GameObject.Find("DataHub").GetComponent<DataHub>();
        }
        

        int skillLv=0;

        //각 스킬별로 주는 데미지
        switch (skillcount)
        {
            case 0:
                standardDMG = 70;
                addDMG = 50;
                skillLv = DataHub.worskill_Lv0;
                break;
            case 1:
                standardDMG = 150;
                addDMG = 100;
                skillLv = DataHub.worskill_Lv1;
                break;
            case 2:
                standardDMG = 200;
                addDMG = 100;
                skillLv = DataHub.worskill_Lv2;
                break;
            case 3:
                standardDMG = 80;
                addDMG = 80;
                skillLv = DataHub.worskill_Lv3;
                break;
            case 4:
                standardDMG = 120;
                addDMG = 100;
                skillLv = DataHub.worskill_Lv4;
                break;

        }

        // Base percent of attack plus a share of the add percent that grows over 21 level steps.
        // With worATK 100, skill 0 at level 0 gives 70 + 50/21*1 ≈ 72.4, and level 20 gives the
        // full 70 + 50 = 120. Labels read like "0.Lv", then the value on a new line with one
        // decimal.
        skillDMG = cACULATOR.worATK * (standardDMG / 100) + cACULATOR.worATK * (addDMG / 100) / 21 * (skillLv + 1);
        tr_wor_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        st_wor_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        //스킬의 강화상태가 최대레벨이 아니면 스킬의 다음레벨 값도 전부 표시한다
        if (skillLv < 20)
        {
            // Runs only below level 20. Otherwise skillDMG keeps the current value, and the
            // upgrade labels show level plus one beside it.
            skillDMG = cACULATOR.worATK * (standardDMG / 100) + cACULATOR.worATK * (addDMG / 100) / 21 * (skillLv + 2);
        }
        tr_wor_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
        st_wor_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");


        // The mage pass repeats the same formula with magATK and the mage tables, overwriting
        // standardDMG, addDMG and skillLv.
        switch (skillcount)
        {
            case 0:
                standardDMG = 150;
                addDMG = 150;
                skillLv = DataHub.magskill_Lv0;
                break;
            case 1:
                standardDMG = 120;
                addDMG = 80;
                skillLv = DataHub.magskill_Lv1;
                break;
            case 2:
                standardDMG = 80;
                addDMG = 70;
                skillLv = DataHub.magskill_Lv2;
                break;
            case 3:
                standardDMG = 300;
                addDMG = 250;
                skillLv = DataHub.magskill_Lv3;
                break;
            case 4:
                standardDMG = 250;
                addDMG = 250;
                skillLv = DataHub.magskill_Lv4;
                break;

        }

        skillDMG = cACULATOR.magATK * (standardDMG / 100) + cACULATOR.magATK * (addDMG / 100) / 21 * (skillLv + 1);
        tr_mag_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        st_mag_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        //스킬의 강화상태가 최대레벨이 아니면 스킬의 다음레벨 값도 전부 표시한다
        if (skillLv < 20)
        {
            skillDMG = cACULATOR.magATK * (standardDMG / 100) + cACULATOR.magATK * (addDMG / 100) / 21 * (skillLv + 2);
        }
        tr_mag_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
        st_mag_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
    }
}
