/*
 * Holds the game's tuning tables and texts as public static fields that are filled once when the
 * type initializes and then read by index or key. It covers per-level upgrade values for motor,
 * oil and cage, and chapter tables keyed 0–4 (goal distance, fever speed weights, baggage rewards,
 * titles, story pages). It also holds collection items, notification texts and share texts. Beyond
 * initialization there is no logic. The one ordering need is that socialStoryTitleList reads
 * storyTitle. Every field except the consts is mutable and shared, and each Hashtable is a single
 * instance, so a change made through any reference is seen by every later reader.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The chapter tables below store values boxed in Hashtables. goalMeter and clearItemId are boxed
/// ints, while interval, flicker and specialPer are boxed floats, and unboxing needs the exact
/// type, so casting goalMeter straight to float throws InvalidCastException. In
/// chapterBaggageIdList, keys 0–2 carry money and probability, with probabilities summing to 100
/// per chapter except chapter 0 (999+1+0 = 1000). Keys 30 and 31 lack probability, so indexing it
/// returns null. Their money is 10× and 20× key 0 (200 gives 2000 and 4000).
/// </summary>
public class SettingData {
	/// <summary>
	/// These same literals are the keys of chapterFeverSpeedList, whose int values are weights
	/// summing to 100 per chapter (chapter 4: 10 at LOW, 60 at MIDDLE, 30 at HIGH). A float key
	/// matches only on exact equality, so lookups with these constants work while a computed value
	/// may not.
	/// </summary>
	public const float FEVER_SPEED_HIGH = 0.8f;
	public const float FEVER_SPEED_MIDDLE = 0.65f;
	public const float FEVER_SPEED_LOW = 0.5f;

	/// <summary>
	/// Indexed by cage level 0–9 and rising by 5. cageLevelDescriptionList[i] quotes entry i → i+1
	/// (index 0: 5 → 10), and the cost list has one fewer entry, so level 9 is the top.
	/// </summary>
	public static int[] dropCountMaxList = {//掴んで運べるくものマックス数
		5,10,15,20,25,30,35,40,45,50
	};
	/// <summary>
	/// Indexed by motor level 0–9. The motor description texts show these values times 100 as km/h:
	/// level 0 to 1 reads 0.5 → 0.65 as 50 → 65, and the minimum 0.05 → 0.1 as 5 → 10. The texts
	/// are separate literals, so editing a value here leaves them unchanged.
	/// </summary>
	public static float[] speedMaxLevelList = {//速度・最大値
		0.5f,0.65f,0.8f,0.95f,1.1f,1.25f,1.5f,2.0f,2.5f,3.0f
	};
	/// <summary>
	/// Paired by index with speedMaxLevelList, and each minimum stays below the maximum at the same
	/// level (level 9: 1.0 against 3.0).
	/// </summary>
	public static float[] speedMinLevelList = {//速度・最小値
		0.05f,0.1f,0.15f,0.2f,0.25f,0.3f,0.4f,0.6f,0.8f,1.0f
	};
	/// <summary>
	/// All values are negative and rise toward zero by 0.0005 per level, from -0.008 at level 0 to
	/// -0.0035 at level 9, so higher levels have a smaller magnitude.
	/// </summary>
	public static float[] accelBrakeLevelList = {//加速・減速
		-0.008f,-0.0075f,-0.007f,-0.0065f,-0.006f,-0.0055f,-0.005f,-0.0045f,-0.004f,-0.0035f
	};
	/// <summary>
	/// Seconds, indexed by oil level 0–9. oilLevelDescriptionList[i] quotes entry i → i+1 (index 1
	/// shows 1.0 → 2.0 as +1 → +2秒). Index 0 quotes only entry 1, so entry 0 (0.5) appears in no
	/// text.
	/// </summary>
	public static float[] continuationMaxTimeLevelList = {//最大値の継続時間
		0.5f,1.0f,2.0f,4.0f,6.0f,8.0f,10.0f,15.0f,20.0f,30.0f
	};
	/// <summary>
	/// Nine costs for ten levels, so entry i pays for the step from level i to i+1. Reading this
	/// list at level 9 is past the end and throws IndexOutOfRangeException, so the max level has to
	/// be checked first. Oil and cage hold equal values in separate arrays, so changing one leaves
	/// the others as they are.
	/// </summary>
	public static int[] motorLevelNeedMoneyList = {//レベルアップに必要な金額
		5000,50000,100000,250000,600000,
		1500000,3500000,8500000,18800000
	};
	public static int[] oilLevelNeedMoneyList = {//レベルアップに必要な金額
		5000,50000,100000,250000,600000,
		1500000,3500000,8500000,18800000
	};
	public static int[] cageLevelNeedMoneyList = {//レベルアップに必要な金額
		5000,50000,100000,250000,600000,
		1500000,3500000,8500000,18800000
	};
	/// <summary>
	/// Ten texts for motor levels 0–9. Entry i describes the step to level i+1, and entry 9 is the
	/// max-level text, which shows only the final values.
	/// </summary>
	public static string[] motorLevelDescriptionList = {//説明文
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：50 → 65km/h\n　最低速度：5 → 10km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：65 → 80km/h\n　最低速度：10 → 15km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：80 → 95km/h\n　最低速度：15 → 20km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：95 → 110km/h\n　最低速度：20 → 25km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：110 → 125km/h\n　最低速度：25 → 30km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：125 → 150km/h\n　最低速度：30 → 40km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：150 → 200km/h\n　最低速度：40 → 60km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：200 → 250km/h\n　最低速度：60 → 80km/h",
		"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：250 → 300km/h\n　最低速度：80 → 100km/h",
		"改造レベルは最大です。\n　最高速度：300km/h\n　最低速度：100km/h"
	};
	/// <summary>
	/// Same layout as the motor texts: entry i describes the step from oil level i, and the last
	/// entry is the max-level text.
	/// </summary>
	public static string[] oilLevelDescriptionList = {//説明文
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+1秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+1 → +2秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+2 → +4秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+4 → +6秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+6 → +8秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+8 → +10秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+10 → +15秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+15 → +20秒",
		"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+20 → +30秒",
		"改造レベルは最大です。\n\n　継続時間： +30秒"
	};
	public static string[] cageLevelDescriptionList = {//説明文
		"くもの収容数がアップ\n\n　収容数：5 → 10個",
		"くもの収容数がアップ\n\n　収容数：10 → 15個",
		"くもの収容数がアップ\n\n　収容数：15 → 20個",
		"くもの収容数がアップ\n\n　収容数：20 → 25個",
		"くもの収容数がアップ\n\n　収容数：25 → 30個",
		"くもの収容数がアップ\n\n　収容数：30 → 35個",
		"くもの収容数がアップ\n\n　収容数：35 → 40個",
		"くもの収容数がアップ\n\n　収容数：40 → 45個",
		"くもの収容数がアップ\n\n　収容数：45 → 50個",
		"改造レベルは最大です。\n\n　収容数：50個"
	};
	//ステージ毎に異なるデータをハッシュテーブルに格納する
	//ゲーム終了までの距離
	//干渉不可エリアの間隔
	//フィーバーゲージの点滅時間
	//特殊モンスター出現確率
	//データを格納していく
	public static Dictionary<int, Hashtable> chapterDataList = new Dictionary<int, Hashtable>(5){
		//ハッシュテーブルは参照渡しなので、別途定義しなおしている
		{0,new Hashtable(){ {
			"goalMeter",5},
			{"interval",0.1f},
			{"flicker",0.5f },
			{"specialPer",1.0f },
			{"clearItemId",0}
			}
		},
		{1,new Hashtable(){ {
			"goalMeter",60},
			{"interval",0.25f},
			{"flicker",0.104f },
			{"specialPer",0.6f },
			{"clearItemId",1}
			}
		},
		{2,new Hashtable(){ {
			"goalMeter",340},
			{"interval",0.4f},
			{"flicker",0.029f },
			{"specialPer",0.5f },
			{"clearItemId",2}
			}
		},
		{3,new Hashtable(){ {
			"goalMeter",950},
			{"interval",0.55f},
			{"flicker",0.014f },
			{"specialPer",0.5f },
			{"clearItemId",3}
			}
		},
		{4,new Hashtable(){ {
			"goalMeter",1800},
			{"interval",0.75f},
			{"flicker",0.01f },
			{"specialPer",0.5f },
			{"clearItemId",4}
			}
		},
	};
	//フィーバーゲージのスピード変更
	//デフォルトのスピードに対して掛け合わせるパラメータ
	public static Dictionary<int, Dictionary<float, int>> chapterFeverSpeedList = new Dictionary<int, Dictionary<float, int>>(5) { 
		{0,new Dictionary<float, int>{ { //Chapter1
				0.5f,100
				} }},
		{1,new Dictionary<float, int>{ { //Chapter2
				0.5f,80
				},{
				0.65f,20
				} }},
		{2,new Dictionary<float, int>{ { //Chapter3
				0.5f,60
				},{
				0.65f,40
				} }},
		{3,new Dictionary<float, int>{ { //Chapter4
				0.5f,40
				},{
				0.65f,50
				},{
				0.8f,10
				} }},
		{4,new Dictionary<float, int>{ { //Chapter5
				0.5f,10
				},{
				0.65f,60
				},{
				0.8f,30
				} }}
	};

	//バックの収録アイテム
	//ハッシュテーブルは参照渡しなので、別途定義しなおしている
	public static Dictionary<int, Dictionary<int, Hashtable>> chapterBaggageIdList = 
		new Dictionary<int, Dictionary<int, Hashtable>>(10){
			{0,new Dictionary<int, Hashtable>(){
				{0,new Hashtable(){ {
					"money",200},{
						"probability",999
					}
				}},
				{1,new Hashtable(){ {
					"money",300},{
						"probability",1
					}
				}},
				{2,new Hashtable(){ {
					"money",400},{
						"probability",0
					}
				}},
				{30,new Hashtable(){ {
					"money",2000}
				}},
				{31,new Hashtable(){ {
					"money",4000}
				}}
			}},
			{1,new Dictionary<int, Hashtable>(){
				{0,new Hashtable(){ {
					"money",300},{
						"probability",75
					}
				}},
				{1,new Hashtable(){ {
					"money",450},{
						"probability",20
					}
				}},
				{2,new Hashtable(){ {
					"money",600},{
						"probability",5
					}
				}},
				{30,new Hashtable(){ {
					"money",3000}
				}},
				{31,new Hashtable(){ {
					"money",6000}
				}}
			}},
			{2,new Dictionary<int, Hashtable>(){
				{0,new Hashtable(){ {
					"money",400},{
						"probability",50
					}
				}},
				{1,new Hashtable(){ {
					"money",600},{
						"probability",25
					}
				}},
				{2,new Hashtable(){ {
					"money",800},{
						"probability",25
					}
				}},
				{30,new Hashtable(){ {
					"money",4000}
				}},
				{31,new Hashtable(){ {
					"money",8000}
				}}
			}},
			{3,new Dictionary<int, Hashtable>(){
				{0,new Hashtable(){ {
					"money",500},{
						"probability",40
					}
				}},
				{1,new Hashtable(){ {
					"money",750},{
						"probability",30
					}
				}},
				{2,new Hashtable(){ {
					"money",1000},{
						"probability",30
					}
				}},
				{30,new Hashtable(){ {
					"money",5000}
				}},
				{31,new Hashtable(){ {
					"money",10000}
				}}
			}},
			{4,new Dictionary<int, Hashtable>(){
				{0,new Hashtable(){ {
					"money",600},{
						"probability",34
					}
				}},
				{1,new Hashtable(){ {
					"money",900},{
						"probability",33
					}
				}},
				{2,new Hashtable(){ {
					"money",1200},{
						"probability",33
					}
				}},
				{30,new Hashtable(){ {
					"money",6000}
				}},
				{31,new Hashtable(){ {
					"money",12000}
				}}
			}},
	};

	public static string localNotificationTitle = "ネコのおんがえし";
	/// <summary>
	/// The explicit size 4 must equal the number of initializers or the code does not compile, so
	/// adding a message means raising the size too.
	/// </summary>
	public static string[] localNotificationMessageList = new string[4]{
		"ハートがいっぱいだよ♪",
		"ハート・メール・電話がいっぱい！",
		"流星ベルトコンベアが停止中！急いで戻って！",
		"ハートが溜まったけど、宝石箱や日記帳があるかも？"
	};
	//章のタイトル
	public static Dictionary<int, string> storyTitle = new Dictionary<int, string> (5) {
		{
			0,"消えた"
		},
		{
			1,"居候"
		},
		{
			2,"不思議"
		},
		{
			3,"真相"
		},
		{
			4,"ネコのきもち"
		},
	};
	//アイテムコレクション！獲得時の相談組み込みテキスト
	public const string socialItemName = "ITEM_NAME";
	/// <summary>
	/// Like socialItemName, these consts are the literal tokens placed inside the brackets of the
	/// share texts below. Because the texts are built from the consts, changing a token value
	/// changes every text containing it.
	/// </summary>
	public const string socialMonsterName = "MONSTER_NAME";
	public const string socialStoryTitle = "TITLE_NAME";
	/// <summary>
	/// The 【】 wrapper holds socialItemName verbatim. The Twitter variants of the item and monster
	/// texts end with a hashtag line and two newlines, while the matching Line variants stop after
	/// the address line and a single newline.
	/// </summary>
	public static string socialItemTwitterText = "【"+
		socialItemName+
		"】をゲット！\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/\n" +
		" #ネコのおんがえし " +
		"\n\n";
	public static string socialItemLineText = "【"+
		socialItemName+
		"】をゲット！\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/\n";
	//モンスターコレクション！獲得時の相談組み込みテキスト
	public static string socialMonsterTwitterText = "【"+
		socialMonsterName+
		"】をコレクションに登録\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/\n" +
		" #ネコのおんがえし " +
		"\n\n";
	public static string socialMonsterLineText = "【"+
		socialMonsterName+
		"】をコレクションに登録\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/\n";
	//ステージクリア！獲得時の相談組み込みテキスト
	public static string socialStoryTwitterText = "『"+
		socialStoryTitle+
		"』をクリア！\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/\n" +
		" #ネコのおんがえし "
		;
	/// <summary>
	/// Uses 『』 instead of 【】 around the title token. Unlike the item and monster pairs, neither
	/// story text ends with a newline: the Twitter one ends with the hashtag and a space, and this
	/// one ends right after the address.
	/// </summary>
	public static string socialStoryLineText = "『"+
		socialStoryTitle+
		"』をクリア！\nネコが誰かのために恩返しをする物語\n" +
		"http://game.example/";

	/// <summary>
	/// Built from storyTitle during static initialization, which runs field initializers in
	/// declaration order. storyTitle is declared earlier, so it is already filled here. Moving it
	/// below this field would leave it null and make the type initializer fail. Key 0 yields 第１章, a
	/// full-width space, then storyTitle[0], and a key missing from storyTitle would throw
	/// KeyNotFoundException.
	/// </summary>
	public static Dictionary<int, string> socialStoryTitleList = new Dictionary<int, string>(5){
		{0,"第１章"+"　"+storyTitle[0]},
		{1,"第２章"+"　"+storyTitle[1]},
		{2,"第３章"+"　"+storyTitle[2]},
		{3,"第４章"+"　"+storyTitle[3]},
		{4,"第５章"+"　"+storyTitle[4]},
	};

	/// <summary>
	/// Each entry's index equals its id (0–14), and the size 15 must match the initializer count.
	/// Ids 0–4 have limit round, scores 1–5 and chapter-clear hints, and they are the clearItemId
	/// values of chapters 0–4. Ids 5–11 have limit none and probability weights 30, 25, 20, 14, 7,
	/// 3, 1, which sum to 100. Ids 12–14 have no probability key, so reading it returns null.
	/// </summary>
	public static Hashtable[] collectionGoodsList = new Hashtable[15]{
		new Hashtable(){
			{"id",0},
			{"name","キャットフード"},
			{"title",""},
			{"description","カリカリ（ドライフード）\n同じのばかりあげると、\n不満そうな顔をして\n埋める動作をしてたね。\n\n嬉しいことがあった日は\n猫缶をあげたね。"},
			{"hint","第１章をクリアすると出現"},
			{"score",1},
			{"limit","round"}
		},
		new Hashtable(){
			{"id",1},
			{"name","首輪"},
			{"title",""},
			{"description","うちに来た時から\n着けていた首輪。\n\n鈴に気を取られてたけど\nよく見たら名前が書いてあったね。"},
			{"hint","第２章をクリアすると出現"},
			{"score",2},
			{"limit","round"}
		},
		new Hashtable(){
			{"id",2},
			{"name","お気に入りの箱"},
			{"title",""},
			{"description","コタロウお気に入りの箱。\n\n猫は柑橘類が苦手って言うけど\n段ボールがくたくたになるまで\n使い込んでたね。\n\n穴をのぞくと目が合ったね。\nまたミカン注文しないと。"},
			{"hint","第３章をクリアすると出現"},
			{"score",3},
			{"limit","round"}
		},
		new Hashtable(){
			{"id",3},
			{"name","お気に入り毛布"},
			{"title",""},
			{"description","コタロウお気に入りの毛布。\nわたしが毛布で寝ていると\n上からモミモミとマッサージ\nしてくれたね。\n\nもっと力を入れてツボを\n刺激くれると、マッサージに\nいかなくていいのにな。"},
			{"hint","第４章をクリアすると出現"},
			{"score",4},
			{"limit","round"}
		},
		new Hashtable(){
			{"id",4},
			{"name","ソウタのスマホ"},
			{"title",""},
			{"description","ソウタのスマホ。\n変わったケースだから\nすぐソウタのだってわかる。\n\nプニプニのニクキューを\n触ると落ち着くって言ってたね。"},
			{"hint","最終章をクリアすると出現"},
			{"score",5},
			{"limit","round"}
		},
		new Hashtable(){
			{"id",5},
			{"name","ネズミのおもちゃ"},
			{"title",""},
			{"description","お尻のスイッチを押すと\nちゅーちゅー鳴きながら\n動くネズミのおもちゃ。\n\nお尻をふりふりしてから、\n獲物に飛びかかって、\nいつの間にか尻尾がとれていたね。\n\n猫も野生の動物だと実感したよ。"},
			{"hint","確率で出現"},
			{"score",1},
			{"limit","none"},
			{"probability",30}
		},
		new Hashtable(){
			{"id",6},
			{"name","猫じゃらし"},
			{"title",""},
			{"description","猫じゃらしをジャンプで\nギリギリ届く高さにすると、\n楽しそうにジャンプしてたね。\n\n猫パンチでじゃれてくるから、\nボクシングのトレーナー気分\nだったよ。"},
			{"hint","確率で出現"},
			{"score",2},
			{"limit","none"},
			{"probability",25}
		},
		new Hashtable(){
			{"id",7},
			{"name","ネコ用ブラシ"},
			{"title",""},
			{"description","凄く猫毛がとれるブラシ。\nブラシを持つとすりすり寄って\nきておねだりされたね。\n\n尻尾の付け根が気持ちよさそう\nだったな。\n途中でやめると、軽く怒って\n噛んできて痛かったな。"},
			{"hint","確率で出現"},
			{"score",2},
			{"limit","none"},
			{"probability",20}
		},
		new Hashtable(){
			{"id",8},
			{"name","キャップ"},
			{"title",""},
			{"description","手で飛ばしては追いかけ、\nまた飛ばしては追いかけ、\nひとりでいつまでも遊んでたね。\n\n部屋を掃除すると、\nタンスの裏でたくさん出てきて\nびっくりしたよ。"},
			{"hint","確率で出現"},
			{"score",3},
			{"limit","none"},
			{"probability",14}
		},
		new Hashtable(){
			{"id",9},
			{"name","トイレ"},
			{"title",""},
			{"description","トイレの時、コタロウは\n凛々しい顔してたよね。\n\nわたしがトイレに行くとついて\nくるのにコタロウのトイレ中を\n見てると嫌がるよね。\n\n掃除をサボったときの、\n怒っている鳴き声が怖かったな。"},
			{"hint","確率で出現"},
			{"score",4},
			{"limit","none"},
			{"probability",7}
		},
		new Hashtable(){
			{"id",10},
			{"name","ネコ草"},
			{"title",""},
			{"description","苦くてまずいはずなのに、\n美味しそうに食べてたね。\n\nシャクシャク食べる音が\nかわいいかったな。"},
			{"hint","確率で出現"},
			{"score",5},
			{"limit","none"},
			{"probability",3}
		},
		new Hashtable(){
			{"id",11},
			{"name","ネコのベッド"},
			{"title",""},
			{"description","ふかふかでかわいいのに\nあんまりここで寝なかったね。\n\n夏は風通しの良い床、\n冬はわたしの布団に\n潜り込んで寝てたね。\n\nケンカしたときだけ\nネコのベッドで寝てたね。"},
			{"hint","確率で出現"},
			{"score",5},
			{"limit","none"},
			{"probability",1}
		},		
		new Hashtable(){
			{"id",12},
			{"name","またたび"},
			{"title",""},
			{"description","クールなネコが甘えん坊に\nなるまたたび。\n\nまたたびの木をかじりすぎて\n唾液だらけになってたね。\n\nジャンキーになるんじゃ\nないかって心配してたよ。"},
			{"hint","スターのレベルを6にする"},
			{"score",4},
			{"limit","none"}
		},
		new Hashtable(){
			{"id",13},
			{"name","キャットタワー"},
			{"title",""},
			{"description","コタロウのキャットタワー。\nふんぱつして買ってみたけど\nコタロウは年だから\nあまり登らなかったね。\n\n最上段で満足そうに箱座りで\n寝てたね。\n自分で降りるのを面倒がって\n私を呼びつけてたね。"},
			{"hint","100コンボを達成する"},
			{"score",4},
			{"limit","none"}
		},
		new Hashtable(){
			{"id",14},
			{"name","コタロウの人形"},
			{"title",""},
			{"description","コタロウがネコ毛で\n作ってくれた人形。\n\nわたしと、コタロウと、ソウタに\nどことなく似てるよね。\n\n顔を押し付けて\nもふもふしたときと同じ匂いが\nうっすらするよ。"},
			{"hint","？？？"},
			{"score",5},
			{"limit","none"}
		}
	};

	/// <summary>
	/// Keyed by chapter 0–4, with 1, 3, 3, 4 and 7 pages. Each page's id equals its array index,
	/// and its text is a List&lt;string&gt; boxed in the Hashtable, so it must be cast back. Meter
	/// values rise within a chapter and stay under that chapter's goalMeter. In chapters 1–4 they
	/// are evenly spaced at goalMeter/(count+1); for example, chapter 2 gives 340/4 = 85, so the
	/// pages sit at 85, 170 and 255.
	/// </summary>
	public static Dictionary<int,Hashtable[]> collectionBooksList = new Dictionary<int, Hashtable[]>(){
		{
			0,new Hashtable[1]{
					new Hashtable(){
						{"id",0},
						{"meter",2},
						{"text",new List<string>(){
								"嫌われてるのかな～、\n仕事とか言ってるけど本当は別れたがってるのかな？",
								"色々不安になってきて\n友達のカナに相談してみた。",
								"「それあやしくない？浮気してるかもよー」",
								"「でも、まだはっきり言われてないしもう少し信じて待ってみる。」",
								"信じてるけど正直不安でいっぱいだった。\nソウタは芸能界にスカウトされるくらい整った顔でモテてたし、\nさえない私のどこが好きなのかも分からなかったし自信がなかった。",
								"ソウタは無口で感情をあまり表に出さないから\n何考えてるのか分からないときがあった。",
								"でも、飼い猫の話をするときは\n目をキラキラ輝かせて夢中でしゃべってた。\n「うちのネコ、夏は抱っこしてもすぐ離れるのに、寒くなると自分からひっついてくるんだよ。\n本を読んでるとジャマするし、\nトイレにはくっついてくるし。",
								"でも目覚まし時計が鳴っても起きないと、ネコが起こしてくれるんだー。\n不思議だよな。",
								"あとあと寝てるときがかわいい。\n丸まって眠るからアンモナイトに超似てる！\nニャンモナイトか！」\nその横顔を見てると私まで\n幸せな気持ちになった。"
							}}
					}
			}
		},
		{
			1,new Hashtable[3]{
					new Hashtable(){
						{"id",0},
						{"meter",15},
						{"text",new List<string>(){
								"「おなかすいてるかな？」",
								"「にゃ～」\nネコは返事を返すかのように小さい声で鳴いた。",
								"家には猫が食べられそうなものがなかったので\nスーパーに買いに行った。",
								"ネコはキャットフードを食べ終わると、\nわたしのひざの上でまるくなって\n眠ってしまった。",
								"アンモナイトみたい…。\nあっこれがニャンモナイトか。",
								"いつかソウタが言っていたことを\n思い出した。",
								"これじゃあ、身動きとれないじゃん。\nわたしはネコを撫でてみた。\nフサフサで温かかった。",
								"そのままネコはわたしの家に住み着いた。"
							}}
					},
					new Hashtable(){
						{"id",1},
						{"meter",30},
						{"text",new List<string>(){
								"ネコとの共同生活は、\n分からないことだらけで\n振り回されっぱなしだけど\n楽しかった。",
								"うちにネコが来た次の日\n突然、ソウタからメールが来た。",
								"[to ユイ]\n返事遅れちゃってごめん。\nさみしい思いさせてごめん。\nメールはできるからいっぱい話そう！",
								"驚きと戸惑いでいっぱいになったけど、やっと連絡がついたことにほっとしてすぐに返信した。",
								"[to ソウタ]\nうん心配したよー。連絡来ないし\nもうわたしの事嫌いになったかと思ったよ。",
								"[to ユイ]\n嫌いになんかなるわけない。\n会えない時もずっとユイの事考えてた。",
								"あれ、ちょっとソウタっぽくないメールだな。\nユイって呼ばれえたことないし。\nわたしは色々聞きたい事とか\nあったけど、詮索するのをやめた。"
							}}
					},
					new Hashtable(){
						{"id",2},
						{"meter",45},
						{"text",new List<string>(){
								"ただソウタと連絡が取れただけでうれしかったし、面倒くさいと思われたくなかった。",
								"ソウタとのメールのやりとりを終えたころ\nネコが物置部屋から出てきた。",
								"わたしはネコに話しかけた。\n「ねぇ、ねぇ、ソウタから連絡きたよ♪１か月ぶりだよ！信じられる？\n早く会いたいなー\nねぇいつ会えるかな？\nって言ってもお前にはわかんないか♪」",
								"ネコは\n気にせずごろごろしている。"
							}}
					}
			}
		},
		{
			2,new Hashtable[3]{
					new Hashtable(){
						{"id",0},
						{"meter",85},
						{"text",new List<string>(){
								"メールが終わるとネコが部屋から出てきた。\nわたしの隣にきて毛づくろいを\nしてほしそうにしてくる。",
								"ネコブラシでブラッシングしてあげたらネコは気持ちよさそうにしていた。",
								"「大収穫！\u3000さっぱりしたね！」\nわたしはたくさんの猫の抜け毛をごみ箱に捨てた。",
								"翌朝、ごみ箱をあさったみたいで\n猫の毛だけごっそりなくなっていた。",
								"ある日、わたしが床に落ちたネコの毛を拾おうとして手をのばすとパシッとネコパンチをしてきた。\n爪はだしていないのでひっかきキズはつかなかった。\n拒絶されてショックだったけど、肉球の感触はきもちよかった。"
							}}
					},
					new Hashtable(){
						{"id",1},
						{"meter",170},
						{"text",new List<string>(){
								"そういえばメールをしている最中はネコが部屋から出てこない。",
								"不思議だな。\nなにしてるんだろう。",
								"ソウタにネコのことを\n話してみたくなった。",
								"[to ソウタ]\n最近、わたし、ネコといっしょに住んでるんだ。\n飼い主がいたみたいなんだけどうちに居ついちゃって。\n飼い主が見つかるまで\nうちで飼おうとおもって。\nソウタも猫飼ってたよね？",
								"[to ユイ]\nネコ飼ってるよ。\n今は実家に預けてるけど。"
							}}
					},
					new Hashtable(){
						{"id",2},
						{"meter",255},
						{"text",new List<string>(){
								"[to ソウタ]\nそうなんだー\nその猫ちょっとソウタににてるよ。\nあと、ソウタとメールしてる時だけ物置部屋にこもってるの。\nバリｯバリｯとかポフｯポフｯとか変な物音もするし。",
								"[to ユイ]\nそうなんだ。オレに似てイケメンかな？\nそれ、そっとしておいたほうがいいよ。\n部屋とか絶対のぞいたらだめだよ。\nのぞいたら、大変なことになるから。",
								"[to ソウタ]\nそうだね！猫の中ではイケメンだと思うよ！\nう、うん。わかった。\n覗かないようにする！",
								"大変なことってなんだろう。\nソウタ、本気っぽかったけど\n半分冗談だと思って聞いていた。"
							}}
					}
			}
		},
		{
			3,new Hashtable[4]{
					new Hashtable(){
						{"id",0},
						{"meter",190},
						{"text",new List<string>(){
								"[to ソウタ] \nソウタ、ごめん。\n忠告無視して、物置部屋のぞいちゃった。\n爪とぎしてるだけだったよー。\n特に何も起こらないし。",
								"[to ユイ]\nえっ、のぞいたの！？\nダメって言ったのに。\nユイはほんと人の話聞かないよね。",
								"[to ソウタ]\nえへへ。\nごめんごめん。\nもう見ないから。",
								"[to ユイ]\n絶対だよ！\n絶対のぞいたらだめだからね！",
								"どうしてソウタがむきになるんだろう。\nこんなソウタ初めてだった。",
								"時々ネコがソウタに見える時がある。"
							}}
					},
					new Hashtable(){
						{"id",1},
						{"meter",380},
						{"text",new List<string>(){
								"夜中、ふと目が覚めた。",
								"布団の中を\n見てもネコがいない。",
								"いつも私が寝てるうちに布団の中に忍び込んできてそのまま寝てるのに。",
								"今何時だろ？",
								"スマホで時間を確認すると同時に\nメールが来た。",
								"ソウタからだった。",
								"[to ユイ]\n色々考えたんだけど、\nやっぱり俺たち別れたほうがいいと思うんだ。\n勝手言ってごめん。",
								"[to ソウタ]\nえっ突然どうしたの？\nなんで急にそんなこと言うの？\n理由を教えて。",
								"[to ユイ]\nこのままだとユイに寂しい思いさせるだけだし\nおれ、ほかに好きな人ができたんだ。\nずっと黙っててごめん。",
								"[to ソウタ]\n分かった。\nでも直接会って話したい。"
							}}
					},
					new Hashtable(){
						{"id",2},
						{"meter",570},
						{"text",new List<string>(){
								"[to ユイ]\nそれは、ちょっと難しいな。\n今、旅に出ていて…。",
								"[to ソウタ]\nなんでよ。ソウタ\n嘘ついてない？\nなんか今までのソウタと違う気がする。",
								"[to ユイ]\nえっ？どこが！？\nいつもと一緒じゃん。",
								"[to ソウタ]\n違うよ。\nソウタ、メールこんなにマメじゃなかったし、\nわたしの事名前で呼んでくれたの初めてじゃん！\nいままで私のこと名字で呼んでたじゃん。\nわたしの名字言ってみてよ！！",
								"[to ユイ]\nそ、それは…",
								"わたしは猫を探した。"
							}}
					},
					new Hashtable(){
						{"id",3},
						{"meter",760},
						{"text",new List<string>(){
								"すると、物置部屋から\nまた変な音が聞こえる。",
								"ポフｯポフｯ\nポフｯポフｯポフｯポフｯポフｯポフｯ",
								"[to ソウタ]\nあなた、ソウタじゃないでしょ！",
								"わたしは物置部屋の扉を勢いよく\n開けた。",
								"部屋にはネコがいて",
								"床に置いたスマホ\nを肉球で押していた。",
								"「なんであんたがソウタのスマホもってるのよ！」\nわたしは混乱して大声をあげて叫んだ。",
								"このダサいスマホケースは絶対ソウタのやつだ！",
								"わたしはネコを部屋から追い出して泣きじゃくっていた。",
								"床にあるスマホを拾って\nがむしゃらにあさっていた。\n待ち受けは、私とソウタのツーショット写真だった。\nアルバムを見るとネコの写真がいっぱいだった。\n子供の頃のソウタとネコの写真。\n兄弟にみたいに仲がよさそう。\nうちにいたネコはソウタの飼い猫だった。",
								"わたしはそのまま\nメールの履歴を見た。"
							}}
					}
			}
		},
		{
			4,new Hashtable[7]{
					new Hashtable(){
						{"id",0},
						{"meter",225},
						{"text",new List<string>(){
								"てっきりユイのところにいってるのだと思ってた。",
								"でもちがった。",
								"オラはソウタのパパとママのところに引き取られた。",
								"ソウタのパパとママは泣いていた。"
							}}
					},
					new Hashtable(){
						{"id",1},
						{"meter",450},
						{"text",new List<string>(){
								"その時ソウタがもう帰ってこにゃいってわかった。",
								"ソウタはなおらないにゃい病気になっていた。",
								"オラも寿命が近かったから",
								"ソウタの気持ちが痛いほどわかった。",
								"ソウタの思いを伝えるために\nオラはユイのところに行った。",
								"思ったより遠くてヘトヘトになったオラをユイはやさしく世話してくれた。"
							}}
					},
					new Hashtable(){
						{"id",2},
						{"meter",675},
						{"text",new List<string>(){
								"ユイは何も知らずにいられたら幸せだとソウタは思っていた。",
								"オラは人間の言葉を理解できたから、ソウタのふりをしてソウタが生きているかのようなメールを送った。",
								"でも、ユイと一緒にいるうちに\nオラ、ユイにとって本当に幸せにゃのはユイが前を向いて、新しい恋を始めることだとおもった。",
								"だから、ソウタには申し訳にゃいが、別れ話をする。",
								"これから。"
							}}
					},
					new Hashtable(){
						{"id",3},
						{"meter",900},
						{"text",new List<string>(){
								"もしこのメールを読んでも\nソウタの事責めないでほしい。",
								"ソウタは不器用で、自分の気持ち伝えるのがへたくそで、だめにゃやつだったけど",
								"ユイを思う気持ちはほんものだった。"
							}}
					},
					new Hashtable(){
						{"id",4},
						{"meter",1150},
						{"text",new List<string>(){
								"最後に、",
								"今まで本当にありがとう。",
								"ユイと過ごせた時間。",
								"オラずっと忘れにゃい。",
								"コタロウ。",
								"下書きに残っていたメールを\n読み終えると\nわたしはコタロウを追い出したことを深く後悔した。"
							}}
					},
					new Hashtable(){
						{"id",5},
						{"meter",1350},
						{"text",new List<string>(){
								"ふと物置部屋の窓のほうをを見ると、猫の抜け毛で作ったと思われるマスコットが飾ってあった。\nよく見ると、わたし、ソウタ、コタロウの姿に似ている気がした。",
								"なんでこんなに器用なのよ…。",
								"ネコ毛、ごみ箱に捨てたのに\nこれを作るために集めていたんだ。",
								"コタロウのけなげさに涙が込み上げてきた。",
								"わたしはコタロウを探しに外に飛び出した。"
							}}
					},
					new Hashtable(){
						{"id",6},
						{"meter",1575},
						{"text",new List<string>(){
								"「コタロー！\u3000コタロー！」\nネコの名前を叫んだ。\nいくら探しても見つからない。",
								"コタロウはソウタが私に見せた幻だったのかな…",
								"コタロウもソウタといっしょにいる気がした。",
								"みあげた空",
								"今日の雲は猫に見えた。"
							}}
					}
			}
		},
	};
}
