using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the story player: builds the scene and the Story prefab's tree, runs
/// frames, and turns typed lines into taps.
/// </summary>
public class Host {
	private const int FRAMES_PER_SECOND = 60;

	public MainManager mm;
	private HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	public Host(){
		Time.deltaTime = 1.0f/FRAMES_PER_SECOND;
		GameObject.scene.Clear();

		GameObject camera = AddToScene("Camera");
		mm = AddToScene("MainManager").AddComponent<MainManager>();
		mm.mainCamera = camera.AddComponent<Camera>();
		mm.storyPrefab = BuildStoryPrefab();
		AddToScene("SoundManager").AddComponent<SoundManager>();
		AddToScene("ResourceSprite").AddComponent<ResourceSprite>();
	}

	private GameObject AddToScene(string name){
		GameObject obj = new GameObject(name);
		GameObject.scene.Add(obj);
		return obj;
	}

	private GameObject AddChild(GameObject parent, string name){
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}

	//Storyプレハブ。シーンには置かない
	private GameObject BuildStoryPrefab(){
		GameObject story = new GameObject("Story");
		story.AddComponent<Story>();

		GameObject ui = AddChild(story, "UI");
		ui.AddComponent<Canvas>();
		AddChild(ui, "Scenario(Text)").AddComponent<Text>();
		AddChild(ui, "Plate(Text)").AddComponent<Text>();
		AddChild(ui, "Picture(Image)").AddComponent<Image>();
		AddChild(ui, "Fade(Image)").AddComponent<Image>();
		AddChild(ui, "ScenarioBack(Image)");
		AddChild(ui, "PlateBack(Image)");
		GameObject title = AddChild(ui, "Title");
		AddChild(title, "Chapter(Text)").AddComponent<Text>();
		AddChild(title, "Title(Text)").AddComponent<Text>();
		AddChild(ui, "Share");
		GameObject shareBack = AddChild(ui, "ShareBack");
		AddChild(shareBack, "Share(Text)");
		AddChild(shareBack, "Black(Image)");
		AddChild(shareBack, "White(Image)");
		AddChild(shareBack, "Continue(Text)").AddComponent<Text>();
		AddChild(AddChild(ui, "RequestReview"), "Review(Image)").AddComponent<Image>();
		AddChild(ui, "Background");
		AddChild(AddChild(ui, "Skip"), "Skip(Text)");
		GameObject tutorial = AddChild(ui, "Tutorial");
		AddChild(tutorial, "Flick(Image)");
		AddChild(tutorial, "FlickBaggageLeft(Image)");
		AddChild(tutorial, "FlickBaggageRight(Image)");
		AddChild(tutorial, "Background(Image)").AddComponent<Image>();
		AddChild(ui, "Cursor(Image)");
		return story;
	}

	/// <summary>
	/// The running story, as the buttons of its prefab reach it; null once it is closed.
	/// </summary>
	public Story story {
		get {
			foreach(GameObject root in GameObject.scene){
				Story found = root.GetComponent<Story>();
				if(found != null){
					return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// One frame: Start once, then Update, on every behaviour of an active object in the scene.
	/// </summary>
	public void Frame(){
		List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		foreach(GameObject root in GameObject.scene.ToArray()){
			behaviours.AddRange(root.GetComponentsInChildren<MonoBehaviour>());
		}
		foreach(MonoBehaviour behaviour in behaviours){
			if(behaviour && behaviour.gameObject.activeInHierarchy){
				if(started.Add(behaviour)){
					behaviour.Call("Start");
				}
				behaviour.Call("Update");
			}
		}
	}

	//タップ待ち、終了、または1秒分のフレームまで進める
	public void Run(){
		for(int i=0; i<FRAMES_PER_SECOND && story != null && story.GetMode() != Story.Mode.wait; i++){
			Frame();
		}
	}

	/// <summary>
	/// A typed line: "skip" is the Skip button, "next" the share screen's Next button, pressed
	/// only while they show; any other line a tap on the screen. Frames then run.
	/// </summary>
	public void Input(string line){
		if(line=="skip"){
			if(Find("Skip").activeSelf){
				story.ProStoryTutorialSkip();
			}
		}else if(line=="next"){
			if(Find("ShareBack").activeSelf){
				story.EpiLastNext();
			}
		}else if(story.GetMode()==Story.Mode.wait){
			story.NextPage();
		}else{
			story.PlayAll();
		}
		Run();
	}

	public GameObject Find(string path){
		return story.transform.FindChild("UI/"+path).gameObject;
	}

	private string TextOf(string path){
		return Find(path).GetComponent<Text>().text;
	}

	public string Screen(){
		if(story == null){
			return "story closed";
		}
		StringBuilder screen = new StringBuilder("----\n");
		screen.AppendLine("plate: "+TextOf("Plate(Text)"));
		screen.AppendLine("text: "+TextOf("Scenario(Text)"));
		if(Find("Title").activeSelf){
			screen.AppendLine("title: "+TextOf("Title/Chapter(Text)")+" "+TextOf("Title/Title(Text)"));
		}
		if(Find("ShareBack").activeSelf){
			screen.AppendLine("share: "+TextOf("ShareBack/Continue(Text)"));
		}
		if(Find("Picture(Image)").activeSelf){
			Sprite picture = Find("Picture(Image)").GetComponent<Image>().sprite;
			screen.AppendLine("picture: "+(picture ? picture.name : string.Empty));
		}
		screen.Append("shows:");
		foreach(string shown in new string[]{"Skip", "Tutorial", "RequestReview", "ShareBack"}){
			if(Find(shown).activeSelf){
				screen.Append(" "+shown);
			}
		}
		return screen.ToString();
	}
}
