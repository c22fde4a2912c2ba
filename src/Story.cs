/*
 * Plays a scripted story for one chapter's prologue or epilogue, or the manual's tutorial, and
 * advances it frame by frame in Update. Each script is a list of strings, one string per page.
 * Plain characters are appended to the text frame one at a time. Brace tags such as {t05}, {f4},
 * {nName}, {q0}, {s0}, {c}, {r4}, {u2}, {v}, {o1} and {p...} pause output, run fades, set the name
 * plate, show titles or the share panel, play sound and place tutorial overlays. Init or
 * InitSettingManual must run before Start, because Start reads chapter, epilogue and manual to
 * choose and splice the page list. Outside callers move the story on through NextPage,
 * EpiLastNext, PlayAll and ProStoryTutorialSkip. Once the last page is passed, control goes back
 * to MainManager according to its current mode.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Story : MonoBehaviour {
	/// <summary>
	/// Update has branches for play, wait and the four plain and white fades; in any other mode
	/// page parsing stays stopped. The default value is play, so parsing starts on page 0 in the
	/// first Update after Start.
	/// </summary>
	public enum Mode{
		play,
		pause,
		wait,
		fadein,
		fadeout,
		whiteFadein,
		whiteFadeout,
		charaFadein,
		charaFadeout,
		effect
	}
	/// <summary>
	/// epiMove starts as NONE. A {s} tag sets it to LAST when the share panel appears, and
	/// EpiLastNext sets it to NEXT. The epiStory branch of NextPage ends the story only when it is
	/// NEXT.
	/// </summary>
	private const int EPI_MOVE_NONE = 0;
	private const int EPI_MOVE_LAST = 1;
	private const int EPI_MOVE_NEXT = 2;

	//チュートリアル
	private const int TUTORIAL_PAGE_0 =  0;
	/// <summary>
	/// These values are the numbers carried by {o} tags and compared in SetTutorial. Pages 3, 5, 8,
	/// 12, 18 and 19 have no branch there, so on those pages the overlay stays as the previous page
	/// left it.
	/// </summary>
	private const int TUTORIAL_PAGE_1 =  1;
	private const int TUTORIAL_PAGE_2 =  2;
	private const int TUTORIAL_PAGE_3 =  3;
	private const int TUTORIAL_PAGE_4 =  4;
	private const int TUTORIAL_PAGE_5 =  5;
	private const int TUTORIAL_PAGE_6 =  6;
	private const int TUTORIAL_PAGE_7 =  7;
	private const int TUTORIAL_PAGE_8 =  8;
	private const int TUTORIAL_PAGE_9 =  9;
	private const int TUTORIAL_PAGE_10 = 10;
	private const int TUTORIAL_PAGE_11 = 11;
	private const int TUTORIAL_PAGE_12 = 12;
	private const int TUTORIAL_PAGE_13 = 13;
	private const int TUTORIAL_PAGE_14 = 14;
	private const int TUTORIAL_PAGE_15 = 15;
	private const int TUTORIAL_PAGE_16 = 16;
	private const int TUTORIAL_PAGE_17 = 17;
	private const int TUTORIAL_PAGE_18 = 18;
	private const int TUTORIAL_PAGE_19 = 19;

	/// <summary>
	/// count is the number of frames since the last SetMode. The fade branches use count==0 to set
	/// their starting colour, and wait uses it to blink the cursor.
	/// </summary>
	private Mode mode;
	private int count;

	private MainManager mm;
	private ResourceSprite rs;

	//シナリオ
	private List<string>[] scenarioPrologueList;
	/// <summary>
	/// Prologue and epilogue scripts are indexed by chapter (0 to 4). scenarioList refers to one of
	/// these lists, not a copy, so the Insert, InsertRange and RemoveAt calls in Start change the
	/// stored list itself.
	/// </summary>
	private List<string>[] scenarioEpilogueList;
	private List<string> scenarioLastList;
	private List<string> scenarioTutorialList;
	private List<string> scenarioList;
	private int chapter;
	private bool epilogue;
	private bool manual;
	/// <summary>
	/// scenarioPage indexes pages in scenarioList, and scenarioIndex is the character position
	/// inside the current page. stopTime holds the seconds left before parsing resumes; {t} sets
	/// it.
	/// </summary>
	private int scenarioPage;
	private int scenarioIndex;
	private float stopTime;

	private GameObject frame;		//シナリオ文章枠
	private GameObject plate;		//名前欄の文字
	private GameObject pic;			//イラスト
	private GameObject fade;		//フェード用
	private GameObject frameBack;	//シナリオ文章枠
	private GameObject plateBack;	//名前欄
	private GameObject title;		//タイトル(チャプター)表示欄
	private GameObject share;		//「シェアする」の文字
	private GameObject shareBack;	//シェアボタン
	private GameObject requestReview;//レビュー依頼パネル
	private GameObject background;	//背景
	private GameObject skip;		//スキップボタン
	private GameObject tutorial;	//チュートリアル背景
	private GameObject cursor;		//シナリオ進行カーソル

	/// <summary>
	/// reviewFlag records that EpiLastNext has already shown the review panel once. allFlag, set by
	/// PlayAll, makes Update parse the rest of the page in one frame. nonStopFlag, set by {v},
	/// makes the end of a page go straight to NextPage with no wait.
	/// </summary>
	private bool reviewFlag;
	private bool allFlag;
	private bool nonStopFlag;

	/// <summary>
	/// pictureTime counts down to the next slideshow swap, and pictureType alternates between 0 and
	/// 1.
	/// </summary>
	private float pictureTime;
	private int pictureType;
	private int epiMove;	//エピローグの次へボタン、最後へボタン制御処理を共用する

	/// <summary>
	/// Builds every script in tag form. As an example, the first prologue page "{t05}{q0}{u2}{f4}"
	/// pauses 0.5 s, shows the chapter 1 title, plays SE 2 and starts a white fade-in, then waits
	/// for input. The second page sets a white cover ({f6}), hides the title and name plate, fades
	/// in, stops the SE, plays BGM 4, and through {v} moves on with no wait.
	/// </summary>
	public Story() {
		//シナリオ読込み
		//プロローグシナリオ
		scenarioPrologueList = new List<string>[]{
			new List<string>{
				"{t05}{q0}{u2}{f4}",
				"{t05}{f6}{q}{n}{f4}{u}{r4}{v}",
				"{n}わたしの恋人は気まぐれで",
				"{n}自由で",
				"{n}だから目が離せなくて、",
				"{n}追いかけてしまう。",
				"{n}いつかどこかに行ってしまいそう。",
				"{n}時々そんなことを考えてしまう。",
				"{n}付き合いはじめてちょうど一年",
				"{n}最初の頃は",
				"{n}毎日のように会っていたけど",
				"{n}最近は、会えない日が続いてた。",
				"{n}「ソウタ最近、どうしてる？」",
				"{n}「仕事が忙しくてさーしばらく会えないや。\n広瀬さんは？」",
				"{n}「わたしはバイトばっかりだよー。\nそっかぁ、仕事じゃしょうがないね\nまた、余裕できたら連絡ちょうだい」",
				"{n}「うん、もうすぐ落ち着くと思うから\nもうちょっと待っててね」",
				"{n}「うんわかった、仕事頑張ってね！」",
				"{n}それっきり、ソウタからの連絡は来なくなった。",
				"{n}{c}\n[チュートリアル]",
				"{nはじめに}シナリオは章ごとに「プロローグ」「メイン」「エピローグ」に分かれています。\n流星のベルトコンベアを動かしていくと\nシナリオを読むことができます。",
				"{nはじめに}{o"+TUTORIAL_PAGE_1+"}設定の「マニュアル」から、いつでも\n読み返せるので、長い文章を読むのが\n苦手なら読み飛ばしてもＯＫです。\n[1/19]",
				"{n}ゲームの説明は以上なので\nエンディングまでがんばってください！",
				"{n}{f5}"
			},
			new List<string>{
				"{t05}{q1}{u2}{f4}",
				"{t05}{f6}{q}{n}{f4}{u}{r4}{v}",
				"{n}それから１か月たっても、\nソウタからの連絡はなく\nバイトと学校に追われる日々を過ごしていた。",
				"{n}やっぱりフラれたんだ、わたし。\nやけくそになりながら一人暮らしの\nマンションに帰った。",
				"{n}ん？\nちょっと通り過ぎてから二度見した。",
				"{n}玄関の横のプランターの上にネコがいた。",
				"{n}フサフサの毛の白い猫だ。\n首には小さい鈴が着いていた。",
				"{n}なんで家の前に猫？\nどこから来たんだろう。",
				"{n}困ったなー\n誰かの飼い猫かな？",
				"{n}痩せていて\n少し弱っていた。",
				"{n}マンションはペット禁止だったから\n家に入れるか迷ったけど\nほって放っておけなくて家に入れた。",
				"{n}{f5}"
			},
			new List<string>{
				"{t05}{q2}{u2}{f4}",
				"{t05}{f6}{q}{n}{f4}{u}{r4}{v}",
				"{n}次の日もソウタから\nメールが来た。",
				"{nto ユイ}今日バイトの日だよね？\nお疲れー",
				"{nto ユイ}最近寒くなってきたから\n温かくして寝るんだよー。",
				"{nto ソウタ}ソウタお疲れ様ー\nバイトから帰ってきたよ～。",
				"{nto ソウタ}今日、バイトでミスしちゃった。＞＜\nソウタも風邪とか引かないように気をつけてね！",
				"{nto ユイ}そうだったんだ。\nあんまり気にするなよ!\nユイの笑顔は人を幸せにするから大丈夫!",
				"{n}いままでなかったのが\nうそみたいにソウタからのメッセージで\nいっぱいになった。",
				"{n}励ましのメールとかいままでくれたこと\nなかったからうれしかった。",
				"{n}会えないのに\n不思議とそばにソウタがいるみたいに安心する。",
				"{n}{f5}"
			},
			new List<string>{
				"{t05}{q3}{u2}{f4}",
				"{t05}{f6}{q}{n}{f4}{u}{r4}{v}",
				"{n}わたしは毎日が充実していた。",
				"{n}ネコとの生活。",
				"{n}ソウタとのメール。",
				"{n}バイトで忙しかったけど\n夜、家に帰ってからが癒しの時間だった。",
				"{n}このことを友達のカナに話すと\n「なんかそれって不気味じゃない？\n彼とは結局会えてないし、猫も突然来たんでしょ？」",
				"{n}カナが言いたいこともわかるけど、\nソウタとはメールだけじゃなくて\n直接会って話したいけど、\n今はこのままでも十分幸せだった。",
				"{n}ネコとの暮らしも楽しくて\n気が付いたら猫グッズであふれていた。",
				"{n}家に帰ると\nネコがすごい勢いで玄関まで\n迎えに来てくれた。",
				"{n}猫缶を食べ終わると\nそそくさと物置部屋に行ってしまった。",
				"{n}わたしはソウタに物置部屋を見てしまったことを話した。",
				"{n}{f5}"
			},
			new List<string>{
				"{t05}{q4}{u2}{f4}",
				"{t05}{f6}{q}{n}{f4}{u}{r4}{v}",
				"{nto ユイ}ユイがこのメールを読むときオラはユイの\n前にはいない。\nそんなことにゃいといいけど。",
				"{nto ユイ}オラはソウタの飼い猫で、名前はコタロウ。\nずっとソウタのふりをしてユイとメールしてた。",
				"{nto ユイ}ユイも気が付いているかもしれにゃいけど、\nソウタはもうこの世にいにゃい。",
				"{nto ユイ}オラとソウタは親友だった。",
				"{nto ユイ}ソウタの考えてることはわかったし\nソウタもオラの考えてることは\nお見通しだった。",
				"{nto ユイ}ソウタが恋をしたとき\nオラも自分の事のようにうれしかった。",
				"{nto ユイ}ユイの話もたくさん聞いた。",
				"{nto ユイ}ある時からソウタは家を空けがちになった。",
				"{n}{f5}"
			},
		};

		//エピローグシナリオ
		scenarioEpilogueList = new List<string>[]{
			new List<string>{
				"{t05}{f6}{q}{n}{f4}{r4}{v}",
				"{n}ある日、街で偶然ソウタの友達に会った。",
				"{n}「あっユイちゃんだよね？ソウタの彼女の」",
				"{n}「あっマツダさん、お久しぶりです。」",
				"{n}「ソウタ元気にしてる？\n最近会ってないし、連絡しても返事返ってこないからさー。」",
				"{n}「あの、実はわたしも連絡ないんですよ。\n嫌われちゃったのかなーって…」",
				"{n}「それはないよ、あいつ会うといつもユイちゃんの話ばっかりだったし。あとネコかな！」",
				"{n}マツダさんは苦笑していた。",
				"{n}ソウタの事もっと知りたい。",
				"{n}一年付き合っても知らないことばかりだよ。",
				"{n}{r}{c}\n第２章へ続く",
				"{n}{r}{f5}{q0}{f4}{t05}{s0}{u3}"
			},
			new List<string>{
				"{t05}{f6}{q}{n}{f4}{r4}{v}",
				"{n}ネコはあまり使っていない物置部屋を\n自分の部屋みたいにしていた。",
				"{n}ネコが部屋に入ろうとするのを見つけて\n「こそこそなにしてんのー？」\nと冗談ぽく話しかけると\nネコがシャーッと怒って\nわたしを部屋から遠ざけようとする。",
				"{n}「えっ、どういうこと？\n部屋に入るなってこと？」\nネコのいかくが収まった。",
				"{n}よっぽど見られたくないものでも\nあるのかな？",
				"{n}今度こっそり見ちゃおうかな。",
				"{n}でも、あんなに怒ってたし、\nかわいそうだからやめておこう。",
				"{n}{r}{c}\n第３章へ続く",
				"{n}{r}{f5}{q1}{f4}{t05}{s1}{u3}"
			},
			new List<string>{
				"{t05}{f6}{q}{n}{f4}{r4}{v}",
				"{n}次の日、やっぱり気になって\nこっそり覗きに行った。",
				"{n}肉球パンチされたし\nこれでおあいこだ！",
				"{n}扉ごしから、今日も変な音がする\n「バリッバリッバリッバリッ」",
				"{n}まさか、鶴の恩返しみたいに\nふわふわ毛布を作ってくれてる？",
				"{n}私はそっとドアを開けた。",
				"{n}そこには衝撃的なシーンが・・・",
				"{n}「バリッバリッバリッバリッ」",
				"{n}ネコがタンスで爪とぎをしていた。",
				"{n}ネコだし当たり前か・・・",
				"{n}私はそっとドアを閉めた。",
				"{n}{r}{c}\n第４章へ続く",
				"{n}{r}{f5}{q2}{f4}{t05}{s2}{u3}"
			},
			new List<string>{
				"{t05}{f6}{q}{n}{f4}{r4}{v}",
				"{n}ソウタと私の今までのやり取りが\nそこにはあった。",
				"{n}うすうす気が付いていた。",
				"{n}ソウタは私の事をユイとは\n呼ばない。",
				"{n}初めて会った時から\nずっと名字で呼ばれてた。",
				"{n}付き合うようになってからも\nずっと。",
				"{n}よそよそしくて距離を感じてたけど\nソウタは照れくさいからってやめてくれなかった。",
				"{n}でもネコは私の名前を知ってた。\nネコの前ではわたしの事、名前で呼んでたのかな。",
				"{n}下書きに未送信メールが保存されていた。",
				"{n}{r}{c}\n第５章へ続く",
				"{n}{r}{f5}{q3}{f4}{t05}{s3}{u3}"
			},
			new List<string>{
				"{t05}{f6}{q}{n}{f4}{r5}{v}",
				"{n}コタロウがいなくなって一か月がたった。",
				"{n}いまだに掃除をするとコタロウの抜け毛を発見して、コタロウが確かにここにいたんだって思って涙が出る時もあるけど私は少しずつ元の生活に戻ろうとしていた。",
				"{n}いつものようにバイトから帰る道の途中、\nコタロウにそっくりの猫がいた。",
				"{n}その猫は私に気が付くと\n走ってつきあたりの角を曲がった。\n私も夢中で猫を追いかけていた。",
				"{n}「ゴン！」",
				"{n}「いてっ…」",
				"{n}「大丈夫ですか？」",
				"{n}「あっはい…すいませんっ！」",
				"{n}角を曲がると猫の姿はなくなっていて、\nかわりに男の人とぶつかってしまった。",
				"{n}「そんなに慌てて、急いでいたんですか？」",
				"{n}「ちょっと猫を…」\nそう言って男の人の顔を見た。",
				"{n}「コタロウ…？」",
				"{n}何かが始まる予感がした。",
				"{n}{c}\nネコのおんがえし\n\n[おわり]",
				"{n}{r}{f5}{q4}{f4}{t05}{s4}{u3}"
			},
		};

		// Start inserts these pages into the chapter 4 epilogue on round 0, just before its final
		// tag-only page.
		scenarioLastList = new List<string>{
			"{nポポラ}ゲームを最後までプレイしていただき、\nありがとうございました！(=^・ω・^=)",
			"{nポポラ}ストーリーは完結しましたが、\n２周目以降もプレイできますので\n宝石箱のコンプリートを目指して\nがんばってください！"
		};

		//チュートリアルのシナリオ
		scenarioTutorialList = new List<string>{
			"{n}{o1}{c}ネコのおんがえし\n操作の説明\n\n[1/19]",
			"{n何をするゲーム？}{o2}流星のベルトコンベアから出現する\nハート、メール、電話を看板の指示通りに\n仕分ける放置系のフリックゲームです。\n[2/19]",
			"{nどんな操作？}{o3}ベルトコンベアは操作しなくても自動で\n動いているけど、速度がゆっくりなので\nなかなかハートは出現しません。\n[3/19]",
			"{nどんな操作？}{o4}ベルトコンベアを下方向に小きざみに\nフリック（画面をさっとはじく）すると\n加速させて早く動かすことができます。\n[4/19]",
			"{nどんな操作？}{o5}しばらくすると速度が落ちるので\n再びフリックすると速度を上げられます。\n次に・・・\n[5/19]",
			"{nどんな操作？}{o6}ハートが出現したら、看板の仕分け\nルールに合わせて左右方向のどちらかに\nフリックすると仕分けすることができます。\n[6/19]",
			"{n仕分けルール}{o7}仕分ける対象は「赤と青：２種類」「メール、ハート、電話：３種類」の違いがあり、看板の絵によって指定されています。\n[7/19]",
			"{n仕分けルール}{o8}仕分けのルールは、普段は「赤と青」だけど、フィーバーになるとランダムで変わるので\n注意してください。\n[8/19]",
			"{n日記帳}{o9}残り距離ゲージが「鍵マーク」に到達すると\n「日記帳」が出現して、メインのシナリオを\n読むことができます。\n[9/19]",
			"{nゼニ（お金）}{o"+TUTORIAL_PAGE_10+"}正しく仕分けるとゼニが獲得できます。連続で仕分け成功すると「コンボ」になって、もらえるゼニがアップします。\n[10/19]",
			"{nカゴからの仕分け}{o"+TUTORIAL_PAGE_11+"}仕分けなかったハートは下にある\n「くも」に入り、スワイプ（画面をなぞる）\nだけで自動で仕分けができます。\n[11/19]",
			"{nカゴからの仕分け}{o"+TUTORIAL_PAGE_12+"}ただし、くもからの仕分けだとゼニは\nもらえるけどコンボ対象外で、くもが満杯に\nなるとベルトコンベアは非常停止します。\n[12/19]",
			"{nクリアするには？}{o"+TUTORIAL_PAGE_13+"}章ごとに、ベルトコンベアを動かす距離が\n決まっていて、「残り０km」になると\n章クリアになります。\n[13/19]",
			"{n改造}{o"+TUTORIAL_PAGE_14+"}ベルトコンベアを改造すると\n基本性能がアップするよ。\nゼニは消費するけど効率がアップします。\n[14/19]",
			"{nフィーバーセール}{o"+TUTORIAL_PAGE_15+"}シェアや動画閲覧するとフィーバーになり\n一定時間、ハートたちがたくさん出現。仕分けに集中してコンボを狙うのがオススメ。\n[15/19]",
			"{n宝物}{o"+TUTORIAL_PAGE_16+"}たまに出現する「宝石箱」の中には思い出の品が入っていて、ユイのコメントが読めます。全て集めてコンプリートをしましょう！\n[16/19]",
			"{n最後に}{o"+TUTORIAL_PAGE_17+"}放置系なのに忙しいと感じているかも\nしれないけど、遊び方は「アクション重視」\nと「放置重視」の好きな方を選べます。\n[17/19]",
			"{nアクション重視}{o"+TUTORIAL_PAGE_18+"}腕が疲れても、黙々とストイックに\nベルトコンベアをひたすらフリック！\n改造は「エナジー」「スター」優先に\n[18/19]",
			"{n放置重視}{o"+TUTORIAL_PAGE_19+"}仕分けたらアプリ終了して一定時間放置し、\n溜まった頃に仕分けしてまた放置。\nステータスは「くも」「エナジー」を優先に\n[19/19]",
			"{nサウンド協力}{c}(C)DOVA-SYNDROME\n(C)効果音ラボ\n(C)ポケットサウンド\n(C)SKIPMORE",
			"{n企画・制作}{c}\n株式会社ポポラ",
		};
	}

	/// <summary>
	/// Runs once after Init or InitSettingManual, so the flags it reads must already be set.
	/// </summary>
	private void Start () {
		mm = MainManager.Instance;
		rs = ResourceSprite.Instance;

		//カメラセット
		transform.FindChild("UI").GetComponent<Canvas>().worldCamera = mm.mainCamera;

		//画像取得
		frame = transform.FindChild("UI/Scenario(Text)").gameObject;
		// Each path must exist under this object. FindChild on a missing path returns null, and
		// then .gameObject throws.
		plate = transform.FindChild("UI/Plate(Text)").gameObject;
		pic = transform.FindChild("UI/Picture(Image)").gameObject;
		fade = transform.FindChild("UI/Fade(Image)").gameObject;
		frameBack = transform.FindChild("UI/ScenarioBack(Image)").gameObject;
		plateBack = transform.FindChild("UI/PlateBack(Image)").gameObject;
		title = transform.FindChild("UI/Title").gameObject;
		share = transform.FindChild("UI/Share").gameObject;
		shareBack = transform.FindChild("UI/ShareBack").gameObject;
		requestReview = transform.FindChild("UI/RequestReview").gameObject;
		background = transform.FindChild("UI/Background").gameObject;
		skip = transform.FindChild("UI/Skip").gameObject;
		tutorial = transform.FindChild("UI/Tutorial").gameObject;
		cursor = transform.FindChild("UI/Cursor(Image)").gameObject;

		//初期化
		epiMove = EPI_MOVE_NONE;
		scenarioIndex = 0;
		// With pictureType 1 and pictureTime 0, the first Update swaps to type 0, which is the "a"
		// image or, for an epilogue, the "c" image.
		pictureType = 1;

		frame.GetComponent<Text>().text = string.Empty;
		fade.SetActive(true);
		cursor.SetActive(false);
		title.SetActive(false);
		share.SetActive(false);
		shareBack.SetActive(false);
		requestReview.SetActive(false);
		tutorial.SetActive(false);
		// At first the skip button shows only in collection and setting modes. {s} and tutorial
		// page 1 show it later.
		skip.SetActive(mm.GetMode()==MainManager.Mode.collection
					|| mm.GetMode()==MainManager.Mode.setting);

		//シナリオリスト
		if(manual){
			// The manual wraps the tutorial pages in an opening page, "{t05}{n}{f4}{v}", which
			// pauses, clears the name plate, fades in from white and moves on. It ends with a
			// "{f5}" page that fades out to white.
			scenarioList = scenarioTutorialList;
			scenarioList.Insert(0, "{t05}{n}{f4}{v}");
			scenarioList.Add("{f5}");

			pic.SetActive(false);

		}else if(epilogue){
			scenarioList = scenarioEpilogueList[chapter];
			if(mm.round==0 && chapter==4){
				// Example: if the chapter 4 epilogue has 16 pages, the insert goes at index 15, so
				// the two closing pages come before the last page, the one that shows "完" through
				// {s4}.
				scenarioList.InsertRange(scenarioList.Count-1, scenarioLastList);
			}

		}else{
			scenarioList = scenarioPrologueList[chapter];

			//第一章のチュートリアル挿入
			if(chapter==0){
				// On round 0 of the pro story, the chapter 1 prologue (23 pages) gets the tutorial
				// spliced in. The tutorial list loses its first page (the centred title) and its
				// last two pages (credits), and the rest goes in at index 21. That is before
				// "ゲームの説明は以上…" and the closing fade page.
				if(mm.GetMode()==MainManager.Mode.proStory
					&& mm.round==0)
				{
					scenarioTutorialList.RemoveAt(0);
					scenarioTutorialList.RemoveAt(scenarioTutorialList.Count-1);
					scenarioTutorialList.RemoveAt(scenarioTutorialList.Count-1);
					scenarioList.InsertRange(scenarioList.Count-2, scenarioTutorialList);
				}else{
					// Otherwise, removing index Count-2 four times (21, 20, 19, 18) drops the
					// "[チュートリアル]" header, both "はじめに" pages and the closing explanation line. Only
					// the final {f5} page stays after the story text.
					scenarioList.RemoveAt(scenarioList.Count-2);
					scenarioList.RemoveAt(scenarioList.Count-2);
					scenarioList.RemoveAt(scenarioList.Count-2);
					scenarioList.RemoveAt(scenarioList.Count-2);
				}
			}
		}

		// The screen starts covered in white, matching the white fade-in that opens every script.
		fade.GetComponent<Image>().color = Color.white;

		//BGM
		SoundManager.Instance.StopBGM();
		// Sound from the previous scene is stopped; the script starts its own with {r} and {u}.
		SoundManager.Instance.StopSE();
	}
	
	private void Update () {
		bool retry;

		// The loop repeats within one frame when retry is set: after each character while allFlag
		// is on, and after a fade tag.
		do{
			retry = false;

			//フェード処理
			if(mode == Mode.fadein){
				Image image = fade.GetComponent<Image>();
				if(count==0){
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(0,0,0,1.0f);
				}
				// Alpha falls by (1/64)·deltaTime·60 each frame. At 60 fps that is 1/64 per frame,
				// so a full fade takes about 64 frames, near 1.07 s.
				image.color -= new Color(0,0,0,1.0f/64)*Time.deltaTime * 60;
				if(image.color.a <= 0){
					// The fade checks come before the play branch in the loop, so once a fade
					// ends, text parsing resumes in the same pass.
					SetMode(Mode.play);
					fade.SetActive(false);
				}
			}
			if(mode == Mode.fadeout){
				Image image = fade.GetComponent<Image>();
				if(count==0){
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(0,0,0,0);
				}
				image.color += new Color(0,0,0,1.0f/64)*Time.deltaTime * 60;
				// After a fade-out the cover stays active and opaque; only a later fade-in or {f0}
				// removes it.
				if(image.color.a >= 1){
					SetMode(Mode.play);
				}
			}
			if(mode == Mode.whiteFadein){
				Image image = fade.GetComponent<Image>();
				if(count==0){
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				}
				image.color -= new Color(0,0,0,1.0f/64)*Time.deltaTime * 60;
				if(image.color.a <= 0){
					SetMode(Mode.play);
					fade.SetActive(false);
				}
			}
			if(mode == Mode.whiteFadeout){
				Image image = fade.GetComponent<Image>();
				if(count==0){
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(1.0f,1.0f,1.0f,0f);
				}
				image.color += new Color(0,0,0,1.0f/64)*Time.deltaTime * 60;
				if(image.color.a >= 1){
					SetMode(Mode.play);
				}
			}

			//通常処理
			if(mode == Mode.play){
				if(stopTime>0){
					stopTime-=Time.deltaTime;
					// Clamping to exactly 0 matters because the next check needs stopTime==0
					// before parsing resumes.
					if(stopTime<0){
						stopTime = 0;
					}
				}
				if(stopTime==0 && scenarioPage<scenarioList.Count){
					// When the page is fully read, {v} moves on at once. Otherwise the mode
					// becomes wait and allFlag is cleared, so PlayAll affects only one page.
					if(scenarioIndex >= scenarioList[scenarioPage].Length){
						if(nonStopFlag){
							nonStopFlag = false;
							NextPage();
						}else{
							SetMode(Mode.wait);
							allFlag = false;
						}
					}else{
						if(allFlag){
							// Parsing stops each frame at a pause or a fade, because those
							// branches leave retry unset. PlayAll therefore never skips waits or
							// fades.
							retry = true;
						}

						string value = scenarioList[scenarioPage].Substring(scenarioIndex,1);
						scenarioIndex++;
						
						if(value == "{"){
							value = scenarioList[scenarioPage].Substring(scenarioIndex,1);
							scenarioIndex++;

							//{pは立ち絵・イラスト処理。{p0014}
							if(value == "p"){
								// For tags with a value, the text up to the next "}" is read, and
								// scenarioIndex is left on that brace for the common increment
								// below. A missing "}" gives IndexOf -1, and Substring throws.
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;
								
								if(value == string.Empty){
									pic.SetActive(false);
									pic.GetComponent<Image>().sprite = null;
								}else{
									pic.SetActive(true);
									pic.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/"+value);
									pic.GetComponent<Image>().SetNativeSize();
								}

							//{fはフェード処理。{f2}
							}else if(value == "f"){
								value = scenarioList[scenarioPage].Substring(scenarioIndex,1);
								scenarioIndex++;

								if(value == "0"){
									fade.SetActive(false);
								}else if(value == "1"){
									fade.SetActive(true);
									fade.GetComponent<Image>().color = new Color(0,0,0,1.0f);
								}else if(value == "2"){
									// retry is needed here. count++ at the end of Update would
									// otherwise turn count into 1 before the fade branch runs, and
									// its count==0 setup of the starting colour would be skipped.
									SetMode(Mode.fadein);
									retry = true;
								}else if(value == "3"){
									SetMode(Mode.fadeout);
									retry = true;
								}else if(value == "4"){
									SetMode(Mode.whiteFadein);
									retry = true;
								}else if(value == "5"){
									SetMode(Mode.whiteFadeout);
									retry = true;
								}else if(value == "6"){
									fade.SetActive(true);
									fade.GetComponent<Image>().color = Color.white;
								}

							//{tは表示停止時間、{t05}{n
							}else if(value == "t"){
								// {t} always reads exactly two digits in tenths of a second, so
								// "{t05}" gives 5/10 = 0.5 s and "{t15}" gives 1.5 s.
								value = scenarioList[scenarioPage].Substring(scenarioIndex,2);
								scenarioIndex += 2;
								stopTime = float.Parse(value)/10;

							//{nは名前欄作成。{cn{n}
							}else if(value == "n"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								if(value == string.Empty){
									plateBack.SetActive(false);
									plate.GetComponent<Text>().text = string.Empty;
								}else{
									plateBack.SetActive(true);
									plate.GetComponent<Text>().text = value;
								}

							//{qは章の場合にタイトル表示。
							}else if(value == "q"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								if(value == string.Empty){
									title.SetActive(false);
								}else{
									title.SetActive(true);
									// The value is a zero-based chapter. {q2} shows "第 3 章", and
									// {q4} shows "最終章". The same number indexes
									// SettingData.storyTitle.
									int tmpChapter = int.Parse(value);
									if(tmpChapter==4){
										title.transform.FindChild("Chapter(Text)").GetComponent<Text>().text = "最終章";
									}else{
										title.transform.FindChild("Chapter(Text)").GetComponent<Text>().text = 
											"第 "+(tmpChapter+1)+" 章";//チャプター表示部分
									}
									title.transform.FindChild("Title(Text)").GetComponent<Text>().text = SettingData.storyTitle[tmpChapter];
									UIDetail.chapter = tmpChapter;//UIDetailにシェアの表示を伝える
								}

							//{sはシェア表示指定。{s0}
							}else if(value == "s"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								share.SetActive(true);
								shareBack.SetActive(true);
								skip.SetActive(true);
								// Once the share panel appears, the wait state hides the cursor,
								// and moving on goes through EpiLastNext.
								epiMove = EPI_MOVE_LAST;
								//シェアするテキストやボタン表示非表示
								if(mm.GetMode()==MainManager.Mode.collection){
									shareBack.transform.FindChild("Share(Text)").gameObject.SetActive(false);
									shareBack.transform.FindChild("Black(Image)").gameObject.SetActive(false);
									shareBack.transform.FindChild("White(Image)").gameObject.SetActive(false);
								}else{
									shareBack.transform.FindChild("Share(Text)").gameObject.SetActive(true);
									shareBack.transform.FindChild("Black(Image)").gameObject.SetActive(true);
									shareBack.transform.FindChild("White(Image)").gameObject.SetActive(true);
								}


							// Only {s4} shows "完"; every other value shows "つづく".
							if(value == (4).ToString()){
								shareBack.transform.FindChild("Continue(Text)").GetComponent<Text>().text = "完";
							}else{
								shareBack.transform.FindChild("Continue(Text)").GetComponent<Text>().text = "つづく";
							}
								
							//{cは中央寄せ文章表示{c今日は良い天気だ}
							}else if(value == "c"){
								// This skips the "}" of {c}, then puts the whole rest of the page,
								// centred, into the frame at once. Any tag after {c} on the same
								// page would therefore show as literal text. Setting the index to
								// Length-1 lets the increment below land on Length, so the page
								// ends on the next pass.
								scenarioIndex++;
								frame.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
								frame.GetComponent<Text>().text = scenarioList[scenarioPage].Substring(scenarioIndex);
								scenarioIndex = scenarioList[scenarioPage].Length-1;

							//{rはBGM処理。{r4}{r}でBGM停止。
							}else if(value == "r"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								if(value == string.Empty){
									SoundManager.Instance.StopBGM();
								}else{
									SoundManager.Instance.PlayBGM(int.Parse(value));
								}

							//{uはSE処理。{u0}{u}でSE停止。
							}else if(value == "u"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								if(value == string.Empty){
									SoundManager.Instance.StopSE();
								}else{
									SoundManager.Instance.PlaySE(int.Parse(value));
								}

							//{vはテキスト回収自動化のON処理。
							}else if(value == "v"){
								nonStopFlag = true;

							//{oはチュートリアル表示処理。
							}else if(value == "o"){
								int endIndex = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
								value = scenarioList[scenarioPage].Substring(scenarioIndex, endIndex-scenarioIndex);
								scenarioIndex = endIndex;

								SetTutorial(int.Parse(value));
							}

							// Moves past the closing "}" that each tag branch above leaves under
							// scenarioIndex.
							scenarioIndex++;
						}else{
							Text text = frame.GetComponent<Text>();
							text.text += value;
						}
					}
				}
			}

			//ウェイト処理
			if(mode == Mode.wait){
				if(count==0){
					cursor.SetActive(true);
				}else if(count%20==0){
					cursor.SetActive(!cursor.activeSelf);
				}

				//エピローグ次へと最後へのボタン表示を調整する
				if(epiMove!=EPI_MOVE_NONE){
					// This runs after the blink each frame, so while epiMove is set the cursor
					// stays hidden.
					cursor.SetActive(false);
				}
			}

			//ポーズ処理
			if(mode == Mode.pause){
			}
		}while(retry);

		//スライドショー処理
		pictureTime -= Time.deltaTime;
		// Adding 5 s rather than setting it keeps the swap rhythm steady when a frame overshoots
		// zero. The slideshow runs in every mode. For example, chapter index 2 in a prologue
		// alternates between "Texture/03_a" and "Texture/03_b".
		if(pictureTime<=0){
			pictureTime += 5.0f;
			pictureType = (pictureType+1)%2;
			string r = null;
			if(epilogue){
				r = (chapter+1).ToString().PadLeft(2,'0')+"_"+((pictureType==0) ? "c":"d");
			}else{
				r = (chapter+1).ToString().PadLeft(2,'0')+"_"+((pictureType==0) ? "a":"b");
			}
			pic.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/"+r);
			pic.GetComponent<Image>().SetNativeSize();
		}

		//カウント
		count++;
	}

	public Mode GetMode(){return mode;}
	/// <summary>
	/// count resets here, so the first Update in the new mode sees count 0. count++ runs only at
	/// the end of Update.
	/// </summary>
	public void SetMode(Mode mode){
		this.mode = mode;
		count = 0;
	}

	/// <summary>
	/// Must be called before Start, which reads chapter and epilogue to choose the script.
	/// </summary>
	public void Init(int chapter, bool epilogue){
		this.chapter = chapter;
		this.epilogue = epilogue;
	}

	/// <summary>
	/// Like Init, this must come before Start. The manual branch in Start takes priority over
	/// epilogue.
	/// </summary>
	public void InitSettingManual(){
		manual = true;
	}

	//次ページ
	public void NextPage(){
		scenarioPage++;
		// Past the last page, the action depends on MainManager's mode. In epiStory nothing
		// happens until EpiLastNext has set epiMove to NEXT. In collection mode only a prologue
		// shows the interstitial ad. In any mode other than the four checked, the end of the
		// script does nothing.
		if(scenarioPage>=scenarioList.Count){
			if(mm.GetMode()==MainManager.Mode.proStory){
				mm.EndProStory();

			}else if(mm.GetMode()==MainManager.Mode.epiStory){
				if(epiMove==EPI_MOVE_NEXT){
					mm.EndEpiStory();
				}
			}else if(mm.GetMode()==MainManager.Mode.collection){
				if(!epilogue){
					//インタースティシャル広告
					mm.ShowAdvertisingInterstitial(4);
					mm.SetVisibilityAdvertisingBanner(true);
				}
			}else if(mm.GetMode()==MainManager.Mode.setting){
				mm.EndSettingStory();
				mm.SetVisibilityAdvertisingBanner(true);
			}
		}else{
			PlayScenario();
		}
	}

	//シナリオを最初から実行する
	public void PlayScenario(){
		scenarioIndex = 0;
		// Undoes the centred alignment a {c} page may have set, so each page starts left-aligned
		// and empty.
		frame.GetComponent<Text>().alignment = TextAnchor.UpperLeft;
		frame.GetComponent<Text>().text = string.Empty;
		share.SetActive(false);
		shareBack.SetActive(false);
		cursor.SetActive(false);
		SetMode(Mode.play);

		//リソースを解放する
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	}

	//チュートリアルのページを最後に進めて終わるまで各処理を実行する
	public void ProStoryTutorialSkip(){
		// Setting the page to Count means NextPage's increment always lands past the end, so the
		// current mode's end-of-script handling runs right away.
		scenarioPage = scenarioList.Count;
		NextPage();
	}

	public void EpiLastNext(){
		// This uses mm.chapter, not this object's chapter. On round 0, chapters 0 and 4 show the
		// review panel on the first call and set reviewFlag, and only a second call moves on.
		// Every other case moves on at once.
		if(mm.round==0){
			if(mm.chapter==0){
				if(reviewFlag){
					epiMove = EPI_MOVE_NEXT;
					NextPage();
				}else{
					requestReview.SetActive(true);
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/review_text0");
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().SetNativeSize();
					reviewFlag = true;
				}
			}else if(mm.chapter==4){
				if(reviewFlag){
					epiMove = EPI_MOVE_NEXT;
					NextPage();
				}else{
					requestReview.SetActive(true);
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/review_text0");
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().SetNativeSize();
					reviewFlag = true;
				}
			}else{
				epiMove = EPI_MOVE_NEXT;
				NextPage();
			}
		}else{
			epiMove = EPI_MOVE_NEXT;
			NextPage();
		}
	}

	public void PlayAll(){
		// Update clears this when the page ends.
		allFlag = true;
	}

	private void ResetTutorial(){
		// Hides all three arrow images, so each tutorial page shows only the arrows it places.
		tutorial.transform.FindChild("Flick(Image)").gameObject.SetActive(false);
		tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject.SetActive(false);
		tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject.SetActive(false);
	}

	//チュートリアル背景指定
	private void SetTutorial(int page){
		// Page 1 sets the overlay's background sprite, hides the picture and bobs the Skip text
		// toward y -120 in 0.5 s ping-pong. Page 2 is the one that activates the overlay itself.
		if(page==TUTORIAL_PAGE_0){
			ResetTutorial();
		}else if(page==TUTORIAL_PAGE_1){
			tutorial.transform.FindChild("Background(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/tutorial");
			pic.SetActive(false);
			skip.gameObject.SetActive(true);
			skip.transform.FindChild("Skip(Text)").gameObject.SetActive(true);
			iTween.MoveTo(skip.transform.FindChild("Skip(Text)").gameObject,iTween.Hash(
					"y",-120,
					"time",0.5f,
					"easetype",iTween.EaseType.linear,
					"looptype",iTween.LoopType.pingPong
				));

		}else if(page==TUTORIAL_PAGE_2){
			tutorial.SetActive(true);
			ResetTutorial();

		}else if(page==TUTORIAL_PAGE_4){
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, 280));

		}else if(page==TUTORIAL_PAGE_6){
			ResetTutorial();
			SetTutorialArrow2();

		}else if(page==TUTORIAL_PAGE_7){
			ResetTutorial();
			SetTutorialArrow3();

		}else if(page==TUTORIAL_PAGE_9){
			ResetTutorial();
			SetTutorialArrow(new Vector3(-215, 750));

		}else if(page==TUTORIAL_PAGE_10){
			ResetTutorial();
			SetTutorialArrow(new Vector3(230, 800));

		}else if(page==TUTORIAL_PAGE_11){
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, -80));

		}else if(page==TUTORIAL_PAGE_13){
			ResetTutorial();
			SetTutorialArrow(new Vector3(-160, 800));

		}else if(page==TUTORIAL_PAGE_14){
			ResetTutorial();
			SetTutorialArrow(new Vector3(170, -40));

		}else if(page==TUTORIAL_PAGE_15){
			ResetTutorial();
			SetTutorialArrow(new Vector3(230, 650));

		}else if(page==TUTORIAL_PAGE_16){
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, 600));

		}else if(page==TUTORIAL_PAGE_17){
			ResetTutorial();

		}
	}

	private void SetTutorialArrow(Vector3 pos){
		GameObject obj;

		obj = tutorial.transform.FindChild("Flick(Image)").gameObject;
		obj.SetActive(true);
		obj.transform.localPosition = pos;
		// Stopping first keeps a new loop from running alongside the tween from an earlier page.
		// Example: page 4 places the arrow at (0, 280) and loops it down to y 210 each second.
		iTween.Stop(obj);
		iTween.MoveTo(obj, iTween.Hash(
				"y",pos.y-70,
				"time",1.0f,
				"easetype",iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop
			)
		);
	}

	private void SetTutorialArrow2(){
		GameObject obj;
		Vector3 pos;

		obj = tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject;
		obj.SetActive(true);
		// The left arrow is turned 180° and slides from x -50 to -100; the right arrow slides from
		// x 50 to 100. Both are at y 120.
		pos = new Vector3(-50, 120);
		obj.transform.localPosition = pos;
		obj.transform.localRotation = Quaternion.Euler(new Vector3(0,0,180));
		iTween.MoveTo(obj, iTween.Hash(
				"x",pos.x-50,
				"time",1.0f,
				"easetype",iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop
			)
		);

		obj = tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject;
		obj.SetActive(true);
		pos = new Vector3(50, 120);
		obj.transform.localPosition = pos;
		obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
		iTween.MoveTo(obj, iTween.Hash(
				"x",pos.x+50,
				"time",1.0f,
				"easetype",iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop
			)
		);
	}

	private void SetTutorialArrow3(){
		GameObject obj;
		Vector3 pos;

		obj = tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject;
		obj.SetActive(true);
		// Both arrows are turned 270° at x ±230 and loop down from y 330 to 260.
		pos = new Vector3(-230, 330);
		obj.transform.localPosition = pos;
		obj.transform.localRotation = Quaternion.Euler(new Vector3(0,0,270));
		iTween.Stop(obj);
		iTween.MoveTo(obj, iTween.Hash(
				"y",pos.y-70,
				"time",1.0f,
				"easetype",iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop
			)
		);

		obj = tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject;
		obj.SetActive(true);
		pos = new Vector3(230, 330);
		obj.transform.localPosition = pos;
		obj.transform.localRotation = Quaternion.Euler(new Vector3(0,0,270));
		iTween.Stop(obj);
		iTween.MoveTo(obj, iTween.Hash(
				"y",pos.y-70,
				"time",1.0f,
				"easetype",iTween.EaseType.linear,
				"looptype",iTween.LoopType.loop
			)
		);
	}

	private void OnDestroy(){
		// Stops the looping tweens started on the skip text and the three tutorial arrows.
		iTween.Stop(skip.transform.FindChild("Skip(Text)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("Flick(Image)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject);
	}
}
