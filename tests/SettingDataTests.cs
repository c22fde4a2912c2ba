/*
 * SettingData's static tables are checked against each other in one test: story titles,
 * fever-speed weights and collection goods.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

public class SettingDataTests {
	[Fact]
	public void TablesLoadAsTheirCommentsSay(){
		Assert.Equal("第１章　消えた", SettingData.socialStoryTitleList[0]);
		for(int i=0; i<5; i++){
			// Each of the first five story titles must equal its social title with the first four
			// characters cut off.
			Assert.Equal(SettingData.storyTitle[i], SettingData.socialStoryTitleList[i].Substring(4));
		}

		float[] speeds = {SettingData.FEVER_SPEED_LOW, SettingData.FEVER_SPEED_MIDDLE, SettingData.FEVER_SPEED_HIGH};
		foreach(Dictionary<float, int> weights in SettingData.chapterFeverSpeedList.Values){
			int sum = 0;
			foreach(KeyValuePair<float, int> weight in weights){
				Assert.Contains(weight.Key, speeds);
				sum += weight.Value;
			}
			Assert.Equal(100, sum);
		}

		int probability = 0;
		for(int i=0; i<SettingData.collectionGoodsList.Length; i++){
			Hashtable goods = SettingData.collectionGoodsList[i];
			Assert.Equal(i, goods["id"]);
			// Only goods 5 to 11 carry a probability, and the loop adds those up so that they must
			// total 100, like each chapter's fever weights.
			Assert.Equal(i>=5 && i<=11, goods.ContainsKey("probability"));
			if(goods.ContainsKey("probability")){
				probability += (int)goods["probability"];
			}
		}
		Assert.Equal(100, probability);
	}
}
