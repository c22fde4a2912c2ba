/*
 * Whole stories are driven through Host as Program does, and the test checks both Host.Screen and
 * the console output, which the constructor redirects into log. Tests run one at a time because
 * Host clears the static scene and console output is shared. Each test builds new Hosts, so no
 * story carries over from another test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StoryTests {
	private StringWriter log = new StringWriter();

	public StoryTests(){
		Console.SetOut(log);
	}

	/// <summary>
	/// Chapter and round must be set before StartStory, which hands chapter to the story's Init.
	/// Run then stops at the first wait for a tap, at a closed story or after 60 frames.
	/// </summary>
	private Host Start(MainManager.Mode mode, int chapter, int round, bool epilogue){
		Host host = new Host();
		host.mm.chapter = chapter;
		host.mm.round = round;
		host.mm.StartStory(mode, epilogue);
		host.Run();
		return host;
	}

	//閉じるまでタップして各画面を集める
	private List<string> TapToEnd(Host host){
		List<string> screens = new List<string>{host.Screen()};
		while(host.story != null){
			host.Input("");
			screens.Add(host.Screen());
			// A hundredth screen fails the test instead of tapping forever at a story that never
			// closes.
			Assert.True(screens.Count < 100);
		}
		return screens;
	}

	//画面か出力に text が出るまでタップする
	private void TapUntil(Host host, string text){
		// The log is searched as well as the screen because ad calls and sounds show only in
		// output. The text is the failure message after 100 taps.
		for(int taps=0; !host.Screen().Contains(text) && !log.ToString().Contains(text); taps++){
			Assert.True(taps < 100, text);
			host.Input("");
		}
	}

	[Fact]
	public void PrologueShowsTitleCardAndClosesAfterLastPage(){
		Host host = Start(MainManager.Mode.proStory, 1, 1, false);
		Assert.Contains("title: 第 2 章 "+SettingData.storyTitle[1], host.Screen());
		List<string> screens = TapToEnd(host);
		Assert.Contains(screens, screen => screen.Contains("ほって放っておけなくて家に入れた。"));
		Assert.Equal(MainManager.Mode.main, host.mm.GetMode());
		Assert.DoesNotContain(GameObject.scene, root => root.name == "Story");
	}

	[Fact]
	public void FirstPrologueHasTutorialOnFirstRoundOnly(){
		Host host = Start(MainManager.Mode.proStory, 0, 0, false);
		TapUntil(host, "[1/19]");
		Assert.EndsWith("shows: Skip", host.Screen());
		TapUntil(host, "[2/19]");
		// On round 0 the first prologue shows the tutorial from its second page on, and skip there
		// closes the whole story.
		Assert.EndsWith("shows: Skip Tutorial", host.Screen());
		host.Input("skip");
		Assert.Null(host.story);
		Assert.Equal(MainManager.Mode.main, host.mm.GetMode());

		// On round 1 the same prologue has no tutorial, and skip leaves the current page showing.
		host = Start(MainManager.Mode.proStory, 0, 1, false);
		TapUntil(host, "text: わたしの恋人は気まぐれで");
		host.Input("skip");
		Assert.Contains("text: わたしの恋人は気まぐれで", host.Screen());
		List<string> screens = TapToEnd(host);
		Assert.Contains(screens, screen => screen.Contains("それっきり、ソウタからの連絡は来なくなった。"));
		Assert.DoesNotContain(screens, screen => screen.Contains("チュートリアル") || screen.Contains("/19]"));
	}

	[Fact]
	public void LastEpilogueThanksThenAsksForReviewOnce(){
		Host host = Start(MainManager.Mode.epiStory, 4, 0, true);
		TapUntil(host, "ありがとうございました");
		Assert.DoesNotContain("share:", host.Screen());
		TapUntil(host, "share: 完");
		// On the share screen the cursor is hidden and a plain tap changes nothing. Only next
		// moves on, first to the review request, then closing the story.
		Assert.False(host.Find("Cursor(Image)").activeSelf);
		string screen = host.Screen();
		host.Input("");
		Assert.Equal(screen, host.Screen());
		host.Input("next");
		Assert.Contains("RequestReview", host.Screen());
		host.Input("next");
		Assert.Null(host.story);
		Assert.Equal(MainManager.Mode.main, host.mm.GetMode());
	}

	[Fact]
	public void ManualStartsAtTitlePageAndShowsBannerAtEnd(){
		Advertising.bannerVisible = false;
		Host host = Start(MainManager.Mode.setting, 0, 0, false);
		Assert.Contains("Skip", host.Screen());
		List<string> screens = TapToEnd(host);
		// The first screen whose text line is not blank must be the manual's title page.
		Assert.Contains("text: ネコのおんがえし\n操作の説明", screens.Find(screen => !screen.Contains("text: \n")));
		Assert.True(Advertising.bannerVisible);
	}

	[Fact]
	public void CollectionShowsSkipAndAdsOrHidesShareText(){
		Host host = Start(MainManager.Mode.collection, 2, 0, false);
		Assert.Contains("shows: Skip", host.Screen());
		TapUntil(host, "ad: interstitial 4");
		// After the interstitial the story waits on an empty page.
		Assert.Equal(Story.Mode.wait, host.story.GetMode());
		Assert.Contains("text: \n", host.Screen());

		host = Start(MainManager.Mode.collection, 2, 0, true);
		TapUntil(host, "share: つづく");
		// With an epilogue, collection mode hides the share text on the share screen.
		Assert.False(host.Find("ShareBack/Share(Text)").activeSelf);
	}

	[Fact]
	public void PlayAllShowsTheWholePageInOneFrame(){
		Host host = Start(MainManager.Mode.proStory, 1, 1, false);
		host.Input("");
		host.Input("");
		Text text = host.Find("Scenario(Text)").GetComponent<Text>();
		// Frames run until two characters are typed, so PlayAll comes mid-page. One frame later
		// the whole page shows and the story waits.
		while(text.text.Length < 2){
			host.Frame();
		}
		host.story.PlayAll();
		host.Frame();
		Assert.Equal("それから１か月たっても、\nソウタからの連絡はなく\nバイトと学校に追われる日々を過ごしていた。", text.text);
		Assert.Equal(Story.Mode.wait, host.story.GetMode());
	}

	[Fact]
	public void PictureAlternatesEveryFiveSeconds(){
		Host host = Start(MainManager.Mode.proStory, 2, 1, false);
		Assert.Contains("picture: 03_a", host.Screen());
		// These 240 frames are four seconds at 60 frames per second, added to the frames Start's
		// Run has already run.
		for(int i=0; i<240; i++){
			host.Frame();
		}
		Assert.Contains("picture: 03_b", host.Screen());
		Assert.Contains("picture: 04_c", Start(MainManager.Mode.epiStory, 3, 1, true).Screen());
	}

	[Fact]
	public void OnlyFirstAndLastEpilogueAskForReview(){
		Host host = Start(MainManager.Mode.epiStory, 1, 0, true);
		TapUntil(host, "share: つづく");
		host.Input("next");
		Assert.Null(host.story);

		host = Start(MainManager.Mode.epiStory, 0, 0, true);
		TapUntil(host, "share: つづく");
		host.Input("next");
		Assert.Contains("RequestReview", host.Screen());
		host.Input("next");
		Assert.Null(host.story);
	}

	[Fact]
	public void TagsPlaySoundAndFadeThenPlayOn(){
		Host host = Start(MainManager.Mode.proStory, 1, 1, false);
		Assert.Equal(Story.Mode.whiteFadein, host.story.GetMode());
		host.Input("");
		Assert.Equal(Story.Mode.wait, host.story.GetMode());
		Assert.False(host.Find("Fade(Image)").activeSelf);
		// The log holds exactly one line, so no other sound has played by the first wait.
		Assert.Equal("play se2\n", log.ToString());
		TapUntil(host, "それから１か月");
		// The sound effect stops before the next music starts, in that order.
		Assert.Equal("play se2\nstop se2\nplay bgm4\n", log.ToString());
	}
}
