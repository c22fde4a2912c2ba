using UnityEngine;

/// <summary>
/// The game's manager: which screen runs, the playthrough and chapter in play, and the running
/// story. A closed story returns the game to its main screen.
/// </summary>
public class MainManager : MonoBehaviour {
	public enum Mode{
		main,
		proStory,
		epiStory,
		collection,
		setting
	}

	public static MainManager Instance;

	public Camera mainCamera;
	public GameObject storyPrefab;	//ストーリーのプレハブ
	public int round;		//周回数
	public int chapter;		//プレイ中の章

	private Mode mode;
	private GameObject story;	//再生中のストーリー

	private void Awake () {
		Instance = this;
	}

	public Mode GetMode(){return mode;}

	//ストーリー開始。設定画面ではマニュアルを読む
	public void StartStory(Mode mode, bool epilogue){
		this.mode = mode;
		story = Instantiate(storyPrefab);
		if(mode==Mode.setting){
			story.GetComponent<Story>().InitSettingManual();
		}else{
			story.GetComponent<Story>().Init(chapter, epilogue);
		}
	}

	public void EndProStory(){
		EndStory();
	}

	public void EndEpiStory(){
		EndStory();
	}

	public void EndSettingStory(){
		EndStory();
	}

	//ストーリーを閉じてメイン画面に戻る
	private void EndStory(){
		Destroy(story);
		story = null;
		mode = Mode.main;
	}

	//インタースティシャル広告
	public void ShowAdvertisingInterstitial(int id){
		Advertising.ShowInterstitial(id);
	}

	//バナー広告の表示非表示
	public void SetVisibilityAdvertisingBanner(bool visible){
		Advertising.SetBannerVisible(visible);
	}
}
