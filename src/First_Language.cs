/*
 * Applies the title menu's texts, fonts and a few layout offsets for DataHub.LanguageCode, where 0
 * is Korean, 1 English, 2 Japanese and 3 Traditional Chinese. Each case gives every label the same
 * font, adjusts a few sizes and positions, and fills labels by list index. It then builds the save
 * summary in Status from DataHub's static values. Every call rewrites all of these, so calling
 * languagechanger again after LanguageCode changes refreshes the menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class First_Language : MonoBehaviour
{
    /// <summary>
    /// The list is read by position, so Inspector order matters. Indices 0 to 2, 4 to 10 and 14
    /// receive text, so at least 15 entries are needed. Entries 3 and 11 to 13 only get the font.
    /// </summary>
    public List<Text> first_text;
    public Text Status;
    public Text nametxt;

    /// <summary>
    /// Font 0 serves Korean and English, 1 Japanese and 2 Chinese, so the list needs at least three
    /// entries.
    /// </summary>
    public List<Font> fonts;


    public DataHub dataHub;

    private void Awake()
    {
        dataHub = FindObjectOfType<DataHub>();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Falls back to a second search if Awake found no DataHub.
        if (!dataHub)
        {
            dataHub = FindObjectOfType<DataHub>();
        }
            
        languagechanger();
    }

    public void languagechanger()
    {
        // A code outside 0 to 3 matches no case and leaves every label as the scene set it.
        switch (DataHub.LanguageCode)
        {
            case 0:
                for (int i = 0; i < first_text.Count; i++)
                {
                    first_text[i].font = fonts[0];
                }

                Status.font = fonts[0];
                nametxt.font = fonts[0];

                // The first label is 65 points in every language except Japanese, which uses 42.
                first_text[0].fontSize = 65;
                // Status Y offset and lineSpacing vary per language: -30 and 1.5 for Korean and
                // English, -20 and 1.4 for Japanese, and -10.1 and 1.3 for Chinese.
                Status.transform.localPosition = new Vector3(22f, -30f, 0f);
                first_text[1].transform.localPosition = new Vector3(50f, 0f, 0f);

                first_text[0].text = "새 게임"; //New game
                first_text[1].text = "이어하기"; //Continue
                first_text[2].text = "설정"; //Settings
                first_text[4].text = "기존의 데이터가 사라지고\n처음부터 다시 시작합니다.\n\n계속하려면 아래 빨간 버튼을 누르십시오"; //Existing data will delete and restart from the beginning.Press the red button below to continue.
                first_text[5].text = "게임을 종료하시겠습니까?"; //Are you sure to quit the game?
                first_text[6].text = "네!"; //Yes!
                first_text[7].text = "아니요!"; //No!
                first_text[8].text = "정말 기존의 데이터를 지우고\n새로 시작하시겠습니까?"; //Are you sure to delete existing data and start a new one?
                first_text[9].text = "네!"; //Yes!
                first_text[10].text = "아니요!"; //No!
                first_text[14].text = "개발자는 현재 1인 개발로 게임을 만들고 있습니다.\n콘텐츠 업데이트에 있어 다소 늦은 감이 있을 수도 있습니다.\n하지만 최선을 다해서 재미있는 게임을 만들도록 노력하겠습니다.\n달아주신 리뷰와 피드백은 귀담아들으며 재미있는 게임을 만들기 위해 열심히 노력하겠습니다! \n\n감사합니다!";
                /*
                 * 언어 설정 지피티, ChatGPT로 번역. 오류 엄청 많음
                 */

                Status.lineSpacing = 1.5f;
                // The summary lists a header, a divider and three unlabelled values (gold,
                // courage, wisdom), followed by labelled unit levels and the best stage. Each
                // value is joined in its default string form.
                Status.text =
                            "저장된 데이터" + "\n" +
                            "----------" + "\n" +
                            DataHub.gold + "\n" +
                            DataHub.courage + "\n" +
                            DataHub.wisdom + "\n" +
                            "전사 : " + DataHub.worLv + "\n" +
                            "마법사 : " + DataHub.magLv + "\n" +
                            "창병 : " + DataHub.alii_0_Lv + "\n" +
                            "궁병 : " + DataHub.alii_1_Lv + "\n" +
                            "망치병 : " + DataHub.alii_2_Lv + "\n" +
                            "성직자 : " + DataHub.alii_3_Lv + "\n" +
                            "최고 스테이지 : " + DataHub.bestStageLevel;
                nametxt.text = "언어"; //Languege

                break;
            case 1:

                // The English case keeps Korean's font, size and positions and changes only the
                // strings.
                for (int i = 0; i < first_text.Count; i++)
                {
                    first_text[i].font = fonts[0];
                }

                Status.font = fonts[0];
                nametxt.font = fonts[0];
                first_text[0].fontSize = 65;
                Status.transform.localPosition = new Vector3(22f, -30f, 0f);
                first_text[1].transform.localPosition = new Vector3(50f, 0f, 0f);

                first_text[0].text = "New game";
                first_text[1].text = "Continue";
                first_text[2].text = "  Settings";
                first_text[4].text = "Existing data will delete and\nrestart from the beginning.\n\nPress the red button below to continue.";
                first_text[5].text = "Are you sure to quit the game?";
                first_text[6].text = "Yes!";
                first_text[7].text = "No!";
                first_text[8].text = "Are you sure to delete existing data and\n start a new one?";
                first_text[9].text = "Yes!";
                first_text[10].text = "No!";
                first_text[14].text = "I am making a game alone.\nThere may be a slight delay in the content update.\nBut I will try my best to create a fun game.\nTo make a fun game,I will listen to your reviews and feedback.\nI will try hard!\n\nIf this game is fun, please recommend around.\nThank you!";

                Status.lineSpacing = 1.5f;
                Status.text =
                    "Device data" + "\n" +
                    "----------" + "\n" +
                    DataHub.gold + "\n" +
                    DataHub.courage + "\n" +
                    DataHub.wisdom + "\n" +
                    "Worrior : " + DataHub.worLv + "\n" +
                    "Wizard : " + DataHub.magLv + "\n" +
                    "Spearman : " + DataHub.alii_0_Lv + "\n" +
                    "Archer : " + DataHub.alii_1_Lv + "\n" +
                    "Hammerman : " + DataHub.alii_2_Lv + "\n" +
                    "Cleric : " + DataHub.alii_3_Lv + "\n" +
                    "Best stage : " + DataHub.bestStageLevel;
                nametxt.text = "Language";

                break;

            case 2:
                for (int i = 0; i < first_text.Count; i++)
                {
                    first_text[i].font = fonts[1];
                }

                Status.font = fonts[1];
                nametxt.font = fonts[1];

                first_text[0].fontSize = 42;
                Status.transform.localPosition = new Vector3(22f, -20f, 0f);
                // Japanese keeps the second label at X 50, the same as Korean and English.
                first_text[1].transform.localPosition = new Vector3(50f, 0f, 0f);

                first_text[0].text = "新しいゲーム"; //New game
                first_text[1].text = "続行する"; //Continue
                first_text[2].text = "設定"; //Settings
                first_text[4].text = "既存のデータが削除され、\n最初から再起動します。\n\n継続するには、次の赤いボタンを押してください"; //Existing data will delete and restart from the beginning.Press the red button below to continue.
                first_text[5].text = "ゲームを終了しますか？"; //Are you sure to quit the game?
                first_text[6].text = "はい！"; //Yes!
                first_text[7].text = "いいえ！"; //No!
                first_text[8].text = "本当に既存のデータを削除して新たに開始しますか？"; //Are you sure to delete existing data and start a new one?
                first_text[9].text = "はい！"; //Yes!
                first_text[10].text = "いいえ！"; //No!
                first_text[14].text = "開発者は、現在の一人でゲームを作っています。\nコンテンツの更新において、多少遅い感がある場合があります。\nしかし、最善を尽くして面白いゲームを作るように努力します。\nつけていただいたレビューとフィードバックは、心の深さ刻み楽しいゲームを作るために懸命に努力します！\n\nこのゲームが楽しいなら、周りにお勧めしてください。\nありがとうございます！";
                /*
                 * 언어 설정 지피티, ChatGPT로 번역. 오류 엄청 많음
                 */

                Status.lineSpacing = 1.4f;
                Status.text =
                    "デバイスデータ" + "\n" +
                    "----------" + "\n" +
                    DataHub.gold + "\n" +
                    DataHub.courage + "\n" +
                    DataHub.wisdom + "\n" +
                    "戦士 : " + DataHub.worLv + "\n" +
                    "ウィザード : " + DataHub.magLv + "\n" +
                    "スピアマン : " + DataHub.alii_0_Lv + "\n" +
                    "弓兵 : " + DataHub.alii_1_Lv + "\n" +
                    "ハンマーマン : " + DataHub.alii_2_Lv + "\n" +
                    "聖職者 : " + DataHub.alii_3_Lv + "\n" +
                    "最高のステージ : " + DataHub.bestStageLevel;
                nametxt.text = "言語"; //Language

                break;
            case 3:

                for (int i = 0; i < first_text.Count; i++)
                {
                    first_text[i].font = fonts[2];
                }

                Status.font = fonts[2];
                nametxt.font = fonts[2];

                first_text[0].fontSize = 65;
                Status.transform.localPosition = new Vector3(22f, -10.1f, 0f);
                // Chinese is the only case that moves the second label to X 11.
                first_text[1].transform.localPosition = new Vector3(11f, 0f, 0f);

                first_text[0].text = "新遊戲"; //New game
                first_text[1].text = "繼續"; //Continue
                first_text[2].text = "設置"; //Settings
                first_text[4].text = "現有數據將\n從一開始就消失並重新啟動。 \n\n按下面的紅色按鈕繼續。"; //Existing data will delete and restart from the beginning.Press the red button below to continue.
                first_text[5].text = "你確定要退出遊戲嗎？"; //Are you sure to quit the game?
                first_text[6].text = "是！"; //Yes!
                first_text[7].text = "沒有！"; //No!
                first_text[8].text = "您確定要刪除現有數據並啟動新數據嗎？"; //Are you sure to delete existing data and start a new one?
                first_text[9].text = "是！"; //Yes!
                first_text[10].text = "沒有！"; //No!
                first_text[14].text = "我獨自製作遊戲。\n內容更新可能會略有延遲。\n但我會盡我所能創造一個有趣的遊戲。\n為了製作有趣的遊戲，我會聽取您的評論和反饋。\n我會努力的！\n\n如果這個遊戲很有趣，請推荐一下。\n謝謝！";
                /*
                 * 언어 설정 지피티, ChatGPT로 번역. 오류 엄청 많음
                 */

                Status.lineSpacing = 1.3f;
                // The same twelve-line layout as the other cases, so the summary lines match
                // across languages.
                Status.text =
                    "設備數據" + "\n" +
                    "----------" + "\n" +
                    DataHub.gold + "\n" +
                    DataHub.courage + "\n" +
                    DataHub.wisdom + "\n" +
                    "戰士 : " + DataHub.worLv + "\n" +
                    "巫師: " + DataHub.magLv + "\n" +
                    "斯皮爾曼 : " + DataHub.alii_0_Lv + "\n" +
                    "弓箭手 : " + DataHub.alii_1_Lv + "\n" +
                    "錘子人 : " + DataHub.alii_2_Lv + "\n" +
                    "牧師 : " + DataHub.alii_3_Lv + "\n" +
                    "最好的舞台 : " + DataHub.bestStageLevel;

                nametxt.text = "語言"; //Language

                break;
        }

    }
}
