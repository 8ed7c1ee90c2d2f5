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

        skillDMG = skilldamage(0, skillcount, cACULATOR.worATK, 1, out skillLv);
        tr_wor_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        st_wor_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        //스킬의 강화상태가 최대레벨이 아니면 스킬의 다음레벨 값도 전부 표시한다
        if (skillLv < 20)
        {
            skillDMG = skilldamage(0, skillcount, cACULATOR.worATK, 2, out skillLv);
        }
        tr_wor_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
        st_wor_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");


        skillDMG = skilldamage(1, skillcount, cACULATOR.magATK, 1, out skillLv);
        tr_mag_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        st_mag_skill[skillcount].text = skillLv + ".Lv\n" + skillDMG.ToString("N1");
        //스킬의 강화상태가 최대레벨이 아니면 스킬의 다음레벨 값도 전부 표시한다
        if (skillLv < 20)
        {
            skillDMG = skilldamage(1, skillcount, cACULATOR.magATK, 2, out skillLv);
        }
        tr_mag_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
        st_mag_skill_up[skillcount].text = (skillLv + 1) + ".Lv\n" + skillDMG.ToString("N1");
    }

    //각 스킬별로 주는 데미지: 전사(0) 또는 마법사(1)의 스킬 skillcount, 공격력 atk, 스킬 레벨 + plus 에서.
    //Skillgenerator도 이 값으로 피해를 주므로 훈련소에 보이는 데미지가 실제 데미지가 된다.
    public static float skilldamage(int charactor, int skillcount, float atk, int plus, out int skillLv)
    {
        float standardDMG = 0;
        float addDMG = 0;
        skillLv = 0;
        if (charactor == 0)
        {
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
        }
        else
        {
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
        }
        return atk * (standardDMG / 100) + atk * (addDMG / 100) / 21 * (skillLv + plus);
    }
}
