/*
 * Localizes a menu scene once, when it starts. It reads the language code held in DataHub and
 * picks one font from the fonts list. It puts that font on every Text in main_text and fontchange,
 * then writes a fixed string into each of the 71 main_text slots. Each slot's meaning comes only
 * from its index, so the Inspector order of main_text must match the order used here in all four
 * language cases. Codes 0 to 3 are handled; any other code leaves fonts, texts and positions
 * exactly as the scene set them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Holds Inspector-assigned lists and rewrites them in place; the code keeps no other state.
/// </summary>
public class Main_language : MonoBehaviour {
    /// <summary>
    /// Fonts by script: slot 0 serves both Korean and English, slot 1 Japanese and slot 2 Chinese.
    /// The list therefore needs three entries before code 3 can run without an index error.
    /// </summary>
    public List<Font> fonts;
    /// <summary>
    /// Addressed only by fixed index from 0 to 70, so it needs at least 71 entries. A shorter list
    /// makes the List indexer throw partway through a case, leaving the slots after the failing
    /// index untranslated.
    /// </summary>
    public List<Text> main_text;
    /// <summary>
    /// These Text components only get the language's font; this script never writes their text.
    /// </summary>
    public List<Text> fontchange;
	// Use this for initialization
	void Start () {
		// Runs once, so a later change to DataHub.LanguageCode does not relabel this scene.
		// Calling main_languagechanger again would, since each case rewrites every slot it
		// touches.
		main_languagechanger ();
	}
	
	/// <summary>
	/// Every case follows the same steps: set the font on both lists, place main_text[1], then fill
	/// slots 0 to 70. There is no default branch, so an unknown code changes nothing.
	/// </summary>
	void main_languagechanger (){switch (DataHub.LanguageCode) {
		    case 0: //KOR
				// Both loops walk the whole list, so every Text in them ends with the same font.
				// An empty list just skips its loop, and these loops run even if the later slot
				// writes fail.
				for (var i = 0; i < main_text.Count; i++) {
					main_text [i].font = fonts [0];
				}
				for (var i = 0; i < fontchange.Count; i++) {
					fontchange [i].font = fonts [0];
				}
				// Only the Japanese case moves this label, to x = 49 in its parent's local space.
				// Every other case must put it back at the origin, or a Japanese offset would stay
				// if this method ran again.
				main_text [1].transform.localPosition = new Vector3 (0, 0, 0);

				// Slots 0 to 3 are the four top menu labels, in the same order in every language.
				main_text [0].text = "훈련소";
				main_text [1].text = "상점";
				main_text [2].text = "부정행위";
				main_text [3].text = "전장";
				// Help text for the first screen, built from concatenated pieces. The runs of "\n"
				// set the gap between paragraphs, and the counts differ between languages: Korean
				// uses three newlines after the first paragraph, Japanese two. Spacing changes
				// must therefore be made per case.
				main_text [4].text = "\n이곳에서 영웅의 레벨을 올릴 수 있습니다.\n\n\n" +
					"이곳에서 스킬 포인트를 소모하여 스킬의\n레벨을 올릴 수 있습니다.\n\n\n"+
					"이곳에서 동맹의 레벨을 올릴 수 있습니다.\n\n\n" +
					"이곳에서 문을 업그레이드할 수 있습니다.\n\n\n\n\n하단의 보유고는 현재 당신의 보유 재화량 입니다." ;
				// Slots 5 to 11 are the door and support item names. Slot 6 carries the same
				// literal string in the Korean, Japanese and Chinese cases, and only the English
				// case gives it its own text.
				main_text [5].text = "판자 덧대기";
				main_text [6].text = "안씀";
				main_text [7].text = "임시 수리도구";
				main_text [8].text = "수리공 고용";
				main_text [9].text = "식량 증대";
				main_text [10].text = "정신교육";
				main_text [11].text = "위급한 전황";
				// Slots 12 to 17 are the six hero class names, and 18 and 19 are the two skill tab
				// labels.
				main_text [12].text = "전사";
				main_text [13].text = "마법사";
				main_text [14].text = "창병";
				main_text [15].text = "궁병";
				main_text [16].text = "망치병";
				main_text [17].text = "성직자";
				main_text [18].text = "전사\n스킬";
				main_text [19].text = "마법사\n스킬";
				// Slots 20 to 39 hold ten skills as name/description pairs: even index for the
				// name, the next odd index for its description. Slots 20 to 29 are the warrior's
				// skills and 30 to 39 the wizard's.
				main_text [20].text = "삼단베기";
				// The cooldown and cast seconds are literal text, not read from any value. A
				// timing change must be typed into all four cases, and also into the duplicate
				// slots 48 to 67.
				main_text [21].text = "검을 빠르게 휘둘러 전방을\n세번 벱니다.\n\n\n쿨타임 : 1.5초  시전: 0.2초";
				// The level gate in brackets (10, 20, 30 and 40) is also plain text. This script
				// checks no level, so nothing here enforces it.
				main_text [22].text = "찌르기(10.Lv)";
				main_text [23].text = "전방을 찔러 적에게 피해를 주고\n밀쳐냅니다.\n\n\n쿨타임 : 3초  시전: 0.2초";
				main_text [24].text = "혼신의 일격(20.Lv)";
				main_text [25].text = "검을 강하게 내리쳐 적에게 피해를\n주고 일정 확률로 잠시 기절시킵니다.\n\n\n쿨타임 : 4초  시전: 0.4초";
				main_text [26].text = "십자 베기(30.Lv)";
				main_text [27].text = "십자 모양으로 크게 벱니다.\n\n\n\n쿨타임 : 3초  시전: 0.2초";
				main_text [28].text = "대지강타(40.Lv)";
				main_text [29].text = "땅을 강하게 내려찍어 전방에 폭발을\n일으킵니다.\n\n\n쿨타임 : 5초  시전: 0.7초";
				main_text [30].text = "화염구";
				main_text [31].text = "화염구를 발사해 피격된 적에게\n피해를 주고 주변에 50%의 피해를\n입힙니다.\n\n쿨타임 : 4초  시전: 1.5초";
				main_text [32].text = "몰아치는 폭풍(10.Lv)";
				main_text [33].text = "돌진하는 회오리를 소환해 적을\n밀쳐내고 피해를 입힙니다.\n\n\n쿨타임 : 4초  시전: 1초";
				main_text [34].text = "냉기 돌풍(20.Lv)";
				main_text [35].text = "전방에 냉기를 발사해 적에게 피해를\n주고 잠시 느리게 만듭니다.\n\n\n쿨타임 : 4초  시전: 1.5초";
				main_text [36].text = "대폭발(30.Lv)";
				main_text [37].text = "몸 주변에 폭발을 일으켜 적을\n밀쳐냅니다.\n\n\n쿨타임 : 15초  시전: 0초";
				main_text [38].text = "낙뢰(40.Lv)";
				main_text [39].text = "낙뢰를 소환해 범위 피해를 입히고\n일정 확률로 기절시킵니다.\n\n\n쿨타임 : 9초 시전: 2.5초";
				// Slots 40 to 43 are the two skill reset buttons, each a title followed by its
				// description.
				main_text [40].text = "전사 스킬 초기화";
				main_text [41].text = "전사의 모든 스킬 레벨을 0으로\n되돌리고 스킬포인트를 돌려받습니다.";
				main_text [42].text = "마법사 스킬 초기화";
				main_text [43].text = "마법사의 모든 스킬 레벨을 0으로\n되돌리고 스킬포인트를 돌려받습니다.";
				// Help text for the selection screen. The limit of three skills appears here only
				// as words; this method does not enforce it.
				main_text [44].text = "\n이곳에서 전장에 나갈 영웅을 선택합니다.\n\n\n"+
					"이곳에서 영웅이 사용할 스킬을 최대 3개\n선택합니다.\n\n\n" +
					"이곳에서 스테이지를 선택합니다.\n\n\n\n\n\n" +
					"왼쪽 하단의 선택 창은 현재 선택된 선택지를\n보여줍니다.\n변경할 목록이 없으면 바로 시작해도 좋습니다.";
				// Slot 45 is the caption for the selected skills panel.
				main_text [45].text = "선택된 스킬";
				// Slots 46 to 67 repeat the same strings as 12, 13 and 20 to 39 in every case. For
				// example, 48 matches 20 and 67 matches 39, so the offset is 28 for the skill
				// pairs. Any wording change must be made in both ranges of all four cases.
				main_text [46].text = "전사";
				main_text [47].text = "마법사";
				main_text [48].text = "삼단베기";
				main_text [49].text = "검을 빠르게 휘둘러 전방을\n세번 벱니다.\n\n\n쿨타임 : 1.5초  시전: 0.2초";
				main_text [50].text = "찌르기(10.Lv)";
				main_text [51].text = "전방을 찔러 적에게 피해를 주고\n밀쳐냅니다.\n\n\n쿨타임 : 3초  시전: 0.2초";
				main_text [52].text = "혼신의 일격(20.Lv)";
				main_text [53].text = "검을 강하게 내리쳐 적에게 피해를\n주고 일정 확률로 잠시 기절시킵니다.\n\n\n쿨타임 : 4초  시전: 0.4초";
				main_text [54].text = "십자 베기(30.Lv)";
				main_text [55].text = "십자 모양으로 크게 벱니다.\n\n\n\n쿨타임 : 3초  시전: 0.2초";
				main_text [56].text = "대지강타(40.Lv)";
				main_text [57].text = "땅을 강하게 내려찍어 전방에 폭발을\n일으킵니다.\n\n\n쿨타임 : 5초  시전: 0.7초";
				main_text [58].text = "화염구";
				main_text [59].text = "화염구를 발사해 피격된 적에게\n피해를 주고 주변에 50%의 피해를\n입힙니다.\n\n쿨타임 : 4초  시전: 1.5초";
				main_text [60].text = "몰아치는 폭풍(10.Lv)";
				main_text [61].text = "돌진하는 회오리를 소환해 적을\n밀쳐내고 피해를 입힙니다.\n\n\n쿨타임 : 4초  시전: 1초";
				main_text [62].text = "냉기 돌풍(20.Lv)";
				main_text [63].text = "전방에 냉기를 발사해 적에게 피해를\n주고 잠시 느리게 만듭니다.\n\n\n쿨타임 : 4초  시전: 1.5초";
				main_text [64].text = "대폭발(30.Lv)";
				main_text [65].text = "몸 주변에 폭발을 일으켜 적을\n밀쳐냅니다.\n\n\n쿨타임 : 15초  시전: 0초";
				main_text [66].text = "낙뢰(40.Lv)";
				main_text [67].text = "낙뢰를 소환해 범위 피해를 입히고\n일정 확률로 기절시킵니다.\n\n\n쿨타임 : 9초 시전: 2.5초";
				// Slots 68 to 70 are the quit prompt and its two answers; 70 is the last index any
				// case writes.
				main_text [68].text = "게임을 종료하시겠습니까?";
				main_text [69].text = "네!";
				main_text [70].text = "아니요!";
				
				// Each case ends with a break, since C# does not allow falling through into the
				// next language.
				break;
		    // English uses the same font slot as Korean, so both rely on fonts[0] covering Latin
		    // and Hangul characters.
		    case 1://ENG

				for (var i = 0; i < main_text.Count; i++) {
					main_text [i].font = fonts [0];
				}
				for (var i = 0; i < fontchange.Count; i++) {
					fontchange [i].font = fonts [0];
				}
				// This resets the shop label to the origin, as in Korean and Chinese.
				main_text [1].transform.localPosition = new Vector3 (0, 0, 0);

				main_text [0].text = "Training";
				main_text [1].text = "Shop";
				main_text [2].text = "Cheating";
				main_text [3].text = "Battle";
				// Written as a single literal instead of concatenated pieces. Its newline counts
				// still define the paragraph spacing for English.
				main_text [4].text = "\nYou can raise your hero's level here. \n\n\nYou can raise the level of your skill\nby consuming your skill points here.\n\n\nHere you can raise your level of alliance.\n\n\nYou can upgrade your door from here.\n\n\n\n\nInventory at the bottom is your current inventory.";
				main_text [5].text = "Add a board";
				main_text [6].text = "Not used";
				main_text [7].text = "Temporary Repair Tool";
				main_text [8].text = "Hire a mechanic";
				main_text [9].text = "Increase food";
				main_text [10].text = "Mental education";
				main_text [11].text = "Emergency battlefield";
				main_text [12].text = "Warrior";
				main_text [13].text = "Wizard";
				main_text [14].text = "Spearman";
				main_text [15].text = "Archer";
				main_text [16].text = "Hammerman";
				main_text [17].text = "Cleric";
				main_text [18].text = "Warrior\nskill";
				main_text [19].text = "Wizard\nSkill";
				main_text [20].text = "Triple slash";
				// The English skill descriptions use different line breaks from the Korean ones.
				// Each description's layout is therefore tuned per language, not shared.
				main_text [21].text = "Quickly swing your sword forward\nto three times.\n\n\nCool time: 1.5 sec cast: 0.2 sec";
				main_text [22].text = "Stab (10.Lv)";
				main_text [23].text = "Strike forward to inflict damage on the enemy.\n\n\nCool time: 3 sec cast: 0.2 sec";
				main_text [24].text = "A powerful blow (20.Lv)";
				main_text [25].text = "Strike a strong sword to inflict damage to the enemy and stun the enemy with a certain probability.\n\nCool time: 4 sec cast: 0.4 second";
				main_text [26].text = "Cross slash (30.Lv)";
				main_text [27].text = "Slash in cross shape.\n\n\nCool time: 3 sec cast: 0.2 sec";
				main_text [28].text = "Ground stomp(40.Lv)";
				main_text [29].text = "Strikes down the ground to cause an explosion in front of you\n\n\nCool time: 5 sec cast: 0.7 sec";
				main_text [30].text = "Fireball";
				main_text [31].text = "Fires a fireball that inflicts damage on enemies and inflicts 50% damage on nearby enemies.\n\nCool time: 4 sec cast: 1.5 sec";
				main_text [32].text = "Tornado (10.Lv)";
				main_text [33].text = "Summons a rushing whirlwind to push and damage enemies.\n\n\nCool time: 4 sec cast: 1 sec";
				main_text [34].text = "Cold wind blast (20.Lv)";
				main_text [35].text = "Fires cold air in front of you, causing damage to enemies and making them slow down for a while.\n\nCool time: 4 sec cast: 1.5 sec";
				main_text [36].text = "BigBang (30.Lv)";
				main_text [37].text = "It causes an explosion around the body\nand pushes the enemy.\n\nCool time: 15 sec cast: 0 sec";
				main_text [38].text = "Lightning (40.Lv)";
				main_text [39].text = "Summons a lightning strike, inflicts a range damage, and stuns it with a chance.\n\nCool time: 9 sec cast: 2.5 sec";
				main_text [40].text = "Warrior skill reset";
				main_text [41].text = "Return all worrior skill levels to zero and get your skill points back.";
				main_text [42].text = "Wizard skill reset";
				main_text [43].text = "Return all wizard skill levels to zero and get your skill points back.";
				main_text [44].text = "\nSelect a hero to be on the battlefield here\n\n\nThis will select up to 3 skills for your hero to use\n\n\nSelect Stage here.\n\n\n\n\nThe selection window at the bottom left shows the currently selected selection.\n\nIf you do not have a list to change, you can start now. ";
				main_text [45].text = "Selected Skills";
				main_text [46].text = "Warrior";
				main_text [47].text = "Wizard";
				main_text [48].text = "Triple slash";
				main_text [49].text = "Quickly swing your sword forward\nto three times.\n\n\nCool time: 1.5 sec cast: 0.2 sec";
				main_text [50].text = "Stab (10.Lv)";
				main_text [51].text = "Strike forward to inflict damage on the enemy.\n\n\nCool time: 3 sec cast: 0.2 sec";
				main_text [52].text = "A powerful blow (20.Lv)";
				main_text [53].text = "Strike a strong sword to inflict damage to the enemy and stun the enemy with a certain probability.\n\nCool time: 4 sec cast: 0.4 second";
				main_text [54].text = "Cross slash (30.Lv)";
				main_text [55].text = "Slash in cross shape.\n\n\nCool time: 3 sec cast: 0.2 sec";
				main_text [56].text = "Ground stomp(40.Lv)";
				main_text [57].text = "Strikes down the ground to cause an explosion in front of you\n\n\nCool time: 5 sec cast: 0.7 sec";
				main_text [58].text = "Fireball";
				main_text [59].text = "Fires a fireball that inflicts damage on enemies and inflicts 50% damage on nearby enemies.\n\nCool time: 4 sec cast: 1.5 sec";
				main_text [60].text = "Tornado (10.Lv)";
				main_text [61].text = "Summons a rushing whirlwind to push and damage enemies.\n\n\nCool time: 4 sec cast: 1 sec";
				main_text [62].text = "Cold wind blast (20.Lv)";
				main_text [63].text = "Fires cold air in front of you, causing damage to enemies and making them slow down for a while.\n\nCool time: 4 sec cast: 1.5 sec";
				main_text [64].text = "BigBang (30.Lv)";
				main_text [65].text = "It causes an explosion around the body\nand pushes the enemy.\n\nCool time: 15 sec cast: 0 sec";
				main_text [66].text = "Lightning (40.Lv)";
				main_text [67].text = "Summons a lightning strike, inflicts a range damage, and stuns it with a chance.\n\nCool time: 9 sec cast: 2.5 sec";
				main_text [68].text = "Are you sure to quit the game?";
				main_text [69].text = "Yes!";
				main_text [70].text = "No!";
				break;
		   	// Japanese is the only case using fonts[1], and the only one that moves main_text[1].
		   	case 2://JPN
				for (var i = 0; i < main_text.Count; i++) {
					main_text [i].font = fonts [1];
				}
				for (var i = 0; i < fontchange.Count; i++) {
					fontchange [i].font = fonts [1];
				}
				// The Japanese shop label is shifted 49 units right of its parent's origin. Its
				// other coordinates stay at 0, as in the other cases.
				main_text [1].transform.localPosition = new Vector3 (49, 0, 0);

				main_text [0].text = "訓練所";
				main_text [1].text = "ショップ";
				// Slot 2 gets Latin text here and in the Chinese case, drawn in each case's own
				// font.
				main_text [2].text = "cheat";
				main_text [3].text = "戦場";
				main_text [4].text = "\nここでヒーローのレベルを上げることができます。\n\nここでスキルポイントを消費してスキルの\nレベルを上げることができます。\n\nここで同盟のレベルを上げることができます。\n\n\nここでドアをアップグレードすることができます。\n\n\n\n下段の保有高は、現在あなたの保有財量です。";
				main_text [5].text = "板をパッドを入れた";
				main_text [6].text = "안씀";
				main_text [7].text = "一時的修復ツール";
				main_text [8].text = "修理工雇用";
				main_text [9].text = "食料増大";
				main_text [10].text = "精神教育";
				main_text [11].text = "緊急戦況";
				main_text [12].text = "戦士";
				main_text [13].text = "ウィザード";
				main_text [14].text = "スピアマン";
				main_text [15].text = "弓兵";
				main_text [16].text = "ハンマーマン";
				main_text [17].text = "聖職者";
				main_text [18].text = "戦士\nスキル";
				main_text [19].text = "ウィザード\nスキル";
				main_text [20].text = "三段斬り";
				// The Japanese descriptions keep the same "name, then description with timings"
				// pairing, so the even/odd slot rule holds in every case.
				main_text [21].text = "剣高速振り回し前方を三回斬る。\n\n\n\nクールタイム : 1.5秒  詠唱: 0.2秒";
				main_text [22].text = "刺す(10.Lv)";
				main_text [23].text = "前方を突いて敵に\nダメージを与えて押し出されます。\n\n\nクールタイム : 3秒  詠唱: 0.2秒";
				main_text [24].text = "渾身の一撃(20.Lv)";
				main_text [25].text = "剣強く打ち下ろして敵にダメージを与え、\n一定の確率でしばらく気絶させます。\n\nクールタイム : 4秒  詠唱: 0.4秒";
				main_text [26].text = "十字斬り(30.Lv)";
				main_text [27].text = "十字形にスラッシュします。\n\n\n\nクールタイム : 3秒  詠唱: 0.2秒";
				main_text [28].text = "グラウンドストンプ(40.Lv)";
				main_text [29].text = "土地を強く降りつけて\n前方に爆発を起こします。\n\n\nクールタイム : 5秒  詠唱: 0.7秒";
				main_text [30].text = "火球";
				main_text [31].text = "炎口を発射して襲撃されたことに被害を与え、\n周辺に50％のダメージを与えます。\n\nクールタイム : 4秒  詠唱: 1.5秒";
				main_text [32].text = "吹きつける嵐(10.Lv)";
				main_text [33].text = "突進する竜巻を召喚して敵を押しのけ被害を与えます。\n\n\nクールタイム : 4秒  詠唱: 1秒";
				main_text [34].text = "冷気の送風(20.Lv)";
				main_text [35].text = "前方に冷気を発射して敵にダメージを与え、\nしばらくゆっくりします。\n\nクールタイム : 4秒  詠唱: 1.5秒";
				main_text [36].text = "大爆発(30.Lv)";
				main_text [37].text = "体の周りに爆発を起こし、\n敵押し出します。\n\n\nクールタイム : 15秒  詠唱: 0秒";
				main_text [38].text = "落雷(40.Lv)";
				main_text [39].text = "落雷を召喚して範囲ダメージを与え、一定の確率で気絶させます。\n\n\nクールタイム : 9秒 詠唱: 2.5秒";
				main_text [40].text = "戦士スキル初期化";
				main_text [41].text = "戦士のすべてのスキルレベルを0に戻しスキルポイントを取り戻す。";
				main_text [42].text = "ウィザードスキル初期化";
				main_text [43].text = "ウィザードのすべてのスキルレベルを0に戻しスキルポイントを取り戻す。";
				// Like the Korean text, this is concatenated from pieces. Its newline runs differ
				// from the other languages, so the blocks may sit at different heights.
				main_text [44].text = "\nここで戦場に出るヒーローを選択します。\n\n\n"+
				"ここでヒーローが使用スキルを最大3個選択します。\n\n\n" +
				"ここでステージを選択します。\n\n\n\n" +
				"左下の選択ウィンドウは、現在選択されて選択肢を示しています。\n変更リストがない場合すぐに開始くださっても良いです。";
				main_text [45].text = "選択されたスキル";
				main_text [46].text = "戦士";
				main_text [47].text = "ウィザード";
				main_text [48].text = "三段斬り";
				main_text [49].text = "剣高速振り回し前方を三回斬る。\n\n\n\nクールタイム : 1.5秒  詠唱: 0.2秒";
				main_text [50].text = "刺す(10.Lv)";
				main_text [51].text = "前方を突いて敵に\nダメージを与えて押し出されます。\n\n\nクールタイム : 3秒  詠唱: 0.2秒";
				main_text [52].text = "渾身の一撃(20.Lv)";
				main_text [53].text = "剣強く打ち下ろして敵にダメージを与え、\n一定の確率でしばらく気絶させます。\n\nクールタイム : 4秒  詠唱: 0.4秒";
				main_text [54].text = "十字斬り(30.Lv)";
				main_text [55].text = "十字形にスラッシュします。\n\n\n\nクールタイム : 3秒  詠唱: 0.2秒";
				main_text [56].text = "グラウンドストンプ(40.Lv)";
				main_text [57].text = "土地を強く降りつけて\n前方に爆発を起こします。\n\n\nクールタイム : 5秒  詠唱: 0.7秒";
				main_text [58].text = "火球";
				main_text [59].text = "炎口を発射して襲撃されたことに被害を与え、\n周辺に50％のダメージを与えます。\n\nクールタイム : 4秒  詠唱: 1.5秒";
				main_text [60].text = "吹きつける嵐(10.Lv)";
				main_text [61].text = "突進する竜巻を召喚して敵を押しのけ被害を与えます。\n\n\nクールタイム : 4秒  詠唱: 1秒";
				main_text [62].text = "冷気の送風(20.Lv)";
				main_text [63].text = "前方に冷気を発射して敵にダメージを与え、\nしばらくゆっくりします。\n\nクールタイム : 4秒  詠唱: 1.5秒";
				main_text [64].text = "大爆発(30.Lv)";
				main_text [65].text = "体の周りに爆発を起こし、\n敵押し出します。\n\n\nクールタイム : 15秒  詠唱: 0秒";
				main_text [66].text = "落雷(40.Lv)";
				main_text [67].text = "落雷を召喚して範囲ダメージを与え、一定の確率で気絶させます。\n\n\nクールタイム : 9秒 詠唱: 2.5秒";
				main_text [68].text = "ゲームを終了しますか？";
				main_text [69].text = "はい！";
				main_text [70].text = "いいえ！";
				break;
		    // Chinese is the only case using fonts[2], which is why the fonts list must hold at
		    // least three entries.
		    case 3: //CHN
				for (var i = 0; i < main_text.Count; i++) {
					main_text [i].font = fonts [2];
				}
				for (var i = 0; i < fontchange.Count; i++) {
					fontchange [i].font = fonts [2];
				}
				// Returns the shop label to the origin, as in every case except Japanese.
				main_text [1].transform.localPosition = new Vector3 (0, 0, 0);

				main_text [0].text = "培訓中心";
				main_text [1].text = "商店";
				main_text [2].text = "cheat";
				main_text [3].text = "戰場";
				// The Chinese help texts are single literals, and their newline runs are again
				// counted separately from the other languages.
				main_text [4].text = "\n你可以在這裡提高你的英雄級別。 \n\n\n您可以通過消耗技能點來提高技能水平。\n\n\n在這裡你可以提高你的聯盟水平。\n\n\n你可以從這裡升級你的門。\n\n\n\n底部持有是您當前持有的。";
				main_text [5].text = "添加板";
				main_text [6].text = "안씀";
				main_text [7].text = "临时修理工具";
				main_text [8].text = "雇一名修理工";
				main_text [9].text = "增加食物";
				main_text [10].text = "心理教育";
				main_text [11].text = "一个紧急的战场";
				main_text [12].text = "戰士";
				main_text [13].text = "巫師";
				main_text [14].text = "斯皮爾曼";
				main_text [15].text = "弓箭手";
				main_text [16].text = "錘子人";
				main_text [17].text = "牧師";
				main_text [18].text = "戰士\n技能";
				main_text [19].text = "巫師\n技能";
				main_text [20].text = "三重斜线";
				// The Chinese timing labels follow the same literal pattern as in the other cases.
				// The seconds must be kept in step with the other three cases and with the
				// duplicate at slot 49.
				main_text [21].text = "快速挥动你的剑三次。\n\n\n很酷的时间 : 1.5秒  施法时间: 0.2秒";
				main_text [22].text = "刺(10.Lv)";
				main_text [23].text = "向前衝，對敵人造成傷害。\n\n\n很酷的时间: 3秒  施法时间: 0.2秒";
				main_text [24].text = "強大的打擊 (20.Lv)";
				main_text [25].text = "攻擊強劍以對敵人造成傷害並以一定的概率擊暈敵人。\n\n很酷的时间: 4秒  施法时间: 0.4秒";
				main_text [26].text = "交叉斜線 (30.Lv)";
				main_text [27].text = "斜交十字形。\n\n\n很酷的时间: 3秒  施法时间: 0.2秒";
				main_text [28].text = "地球打擊(40.Lv)";
				main_text [29].text = "罷工在地面上引起爆炸\n\n\n很酷的时间: 5秒  施法时间: 0.7秒";
				main_text [30].text = "火球";
				main_text [31].text = "發射火球，對敵人造成傷害，並對附近的敵人造成50％的傷害。\n\n很酷的时间: 4秒  施法时间: 1.5秒";
				main_text [32].text = "龍捲風 (10.Lv)";
				main_text [33].text = "召喚一股洶湧的旋風來推動和傷害敵人。\n\n很酷的时间: 4秒  施法时间: 1秒";
				main_text [34].text = "冷風爆炸 (20.Lv)";
				main_text [35].text = "在你面前發射冷空氣，對敵人造成傷害並讓它們減速一段時間。\n\n很酷的时间: 4秒  施法时间: 1.5秒";
				main_text [36].text = "大爆炸 (30.Lv)";
				main_text [37].text = "它會導致身體爆炸並推動敵人。\n\n\n很酷的时间: 15秒  施法时间: 0秒";
				main_text [38].text = "閃電 (40.Lv)";
				main_text [39].text = "召喚雷擊，造成範圍傷害，並有機會眩暈。\n\n很酷的时间: 9秒  施法时间: 2.5秒";
				main_text [40].text = "戰士技能重置";
				main_text [41].text = "將所有戰士技能等級歸零並獲得技能點數。";
				main_text [42].text = "嚮導技能重置";
				main_text [43].text = "將所有巫師技能等級恢復為零並恢復技能點數。";
				main_text [44].text = "\n在這裡你選擇進入戰場的英雄。\n\n\n在這裡，英雄選擇最多使用3種技能。\n\n\n在這裡選擇舞台。\n\n\n\n\n左下角的選擇窗口顯示當前選擇的選項。\n\n如果您沒有要更改的列表，可以立即開始。 ";
				main_text [45].text = "精选技能";
				main_text [46].text = "戰士";
				main_text [47].text = "巫師";
				main_text [48].text = "三重斜线";
				main_text [49].text = "快速挥动你的剑三次。\n\n\n很酷的时间 : 1.5秒  施法时间: 0.2秒";
				main_text [50].text = "刺(10.Lv)";
				main_text [51].text = "向前衝，對敵人造成傷害。\n\n\n很酷的时间: 3秒  施法时间: 0.2秒";
				main_text [52].text = "強大的打擊 (20.Lv)";
				main_text [53].text = "攻擊強劍以對敵人造成傷害並以一定的概率擊暈敵人。\n\n很酷的时间: 4秒  施法时间: 0.4秒";
				main_text [54].text = "交叉斜線 (30.Lv)";
				main_text [55].text = "斜交十字形。\n\n\n很酷的时间: 3秒  施法时间: 0.2秒";
				main_text [56].text = "地球打擊(40.Lv)";
				main_text [57].text = "罷工在地面上引起爆炸\n\n\n很酷的时间: 5秒  施法时间: 0.7秒";
				main_text [58].text = "火球";
				main_text [59].text = "發射火球，對敵人造成傷害，並對附近的敵人造成50％的傷害。\n\n很酷的时间: 4秒  施法时间: 1.5秒";
				main_text [60].text = "龍捲風 (10.Lv)";
				main_text [61].text = "召喚一股洶湧的旋風來推動和傷害敵人。\n\n很酷的时间: 4秒  施法时间: 1秒";
				main_text [62].text = "冷風爆炸 (20.Lv)";
				main_text [63].text = "在你面前發射冷空氣，對敵人造成傷害並讓它們減速一段時間。\n\n很酷的时间: 4秒  施法时间: 1.5秒";
				main_text [64].text = "大爆炸 (30.Lv)";
				main_text [65].text = "它會導致身體爆炸並推動敵人。\n\n\n很酷的时间: 15秒  施法时间: 0秒";
				main_text [66].text = "閃電 (40.Lv)";
				main_text [67].text = "召喚雷擊，造成範圍傷害，並有機會眩暈。\n\n很酷的时间: 9秒  施法时间: 2.5秒";
				main_text [68].text = "你確定要退出遊戲嗎？";
				main_text [69].text = "是！";
				main_text [70].text = "沒有！";
				// After this break main_text holds the Chinese strings; nothing else in the method
				// runs after the switch.
				break;
		    }
}

} 
