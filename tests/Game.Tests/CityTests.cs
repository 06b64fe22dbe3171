/*
 * Builds City, HomeStage, BuildingTimeMod and ResourceMod components on child objects from Lua
 * scripts run through a Game instance. After advancing simulated time, it checks their effects in
 * the scene: where the camera goes, when snow is active, how many legion objects load, and what
 * the text controls show.
 */
using UnityEngine;
using Xunit;

public class CityTests
{
	[Fact]
	public void SelectingABuildingBringsTheCameraToIt()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				City = Utils.AddComponent(G.gameObject, '', 'City')
				City.camera = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'Camera2D')
				City.buildingList = Child('R2SdkIosCallbackEntry').transform
				local building = Child('HWSdkIosCallbackEntry').transform
				building.parent = City.buildingList
				building.position = {x = 6, y = -3, z = 0}
				City:SelectBuilding(building)");
			// Selecting the building is expected to move the camera onto the building's world
			// position (6, -3) within 0.6 s.
			g.Seconds(0.6f);
			Assert.Equal(new Vector3(6, -3, 0), g.gm.transform.Find("SdkIosCallbackEntry").position);
		}
	}

	[Fact]
	public void SnowFallsForItsDurationThenWaitsItsInterval()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				City = Utils.AddComponent(G.gameObject, '', 'City')
				City.snow = Child('HWSdkIosCallbackEntry')
				City.snowDuration = 1 City.snowInterval = 2
				City:SnowStart()");
			GameObject snow = g.gm.transform.Find("HWSdkIosCallbackEntry").gameObject;
			Assert.True(snow.activeSelf);
			// Snow is active at once and off after its 1 s duration. It stays off at 2.9 s and is
			// back on by 3.1 s, past duration 1 plus interval 2.
			g.Seconds(1.1f);
			Assert.False(snow.activeSelf);
			g.Seconds(1.8f);
			Assert.False(snow.activeSelf);
			g.Seconds(0.2f);
			Assert.True(snow.activeSelf);
		}
	}

	[Fact]
	public void HomeStageLoadsLegionsOneAfterAnotherAndShowsThem()
	{
		using (Game g = new Game(""))
		{
			g.Lua("Run", @"
				HomeStage.LegionLoadInterval = 0.5
				H = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'HomeStage')
				H.MATRIXNUM = {9, 9, 4}
				H:SetTroop(12, 3, true)");
			Transform home = g.gm.transform.Find("SdkIosCallbackEntry");
			// Only one legion exists right away. Another follows every 0.5 s LegionLoadInterval,
			// giving 2 at 0.55 s and 3 at 1.05 s.
			Assert.Equal(1, home.childCount);
			g.Seconds(0.55f);
			Assert.Equal(2, home.childCount);
			g.Seconds(0.5f);
			Assert.Equal(3, home.childCount);
			// The loaded legions are expected to hold 9, 3 and 3 members.
			Assert.Equal(new[] { 9, 3, 3 }, new[] { home.GetChild(0).childCount, home.GetChild(1).childCount, home.GetChild(2).childCount });
			g.Lua("Run", "H:ShowAll(false)");
			Assert.False(home.GetChild(2).gameObject.activeSelf);
			g.Lua("Run", "H:ShowAll(true)");
			Assert.True(home.GetChild(0).gameObject.activeSelf);
		}
	}

	[Fact]
	public void BuildingTimeAndResourcesShowInTheirTexts()
	{
		using (Game g = new Game(""))
		{
			// Expected: SetTime(1, 2, 0) shows "1d 2h", and SetTime(0, 3, 5) shows "3h 5m" with
			// progress 0.88. Resource 0 shows 2500 as it is, while 12345 shows as "12.3K". Show(1,
			// false) hides the second text.
			Assert.Equal("1d 2h|3h 5m 0.88|2500|12.3K false", g.Lua("Run", @"
				local b = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'BuildingTimeMod')
				b.timeLeftText = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UIText')
				b.timeProgress = Utils.AddComponent(Child('SdkIosCallbackEntry'), '', 'UIProgress')
				b:SetTime(1, 2, 0)
				local first = b.timeLeftText.text
				b:SetTime(0, 3, 5)
				local r = Utils.AddComponent(Child('R2SdkIosCallbackEntry'), '', 'ResourceMod')
				r.resText = {Utils.AddComponent(Child('R2SdkIosCallbackEntry'), '', 'UIText'), Utils.AddComponent(Child('HWSdkIosCallbackEntry'), '', 'UIText')}
				r:Set(0, 2500, false, false)
				r:Set(1, 12345, true, true)
				r:Show(1, false)
				return first .. '|' .. b.timeLeftText.text .. ' ' .. string.format('%.2f', b.timeProgress.value) .. '|' ..
					r.resText[1].text .. '|' .. r.resText[2].text .. ' ' .. tostring(r.resText[2].gameObject.activeSelf)"));
		}
	}
}
