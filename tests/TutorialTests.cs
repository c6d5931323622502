/*
 * Plays the tutorial's first steps by hand and reaches later ones through Play.Force, checking
 * after each step the tutorial text, where the finger points, which buttons and popups show, and
 * the recorded tutorial events. The last test shows that finish calls after step 11 add no more
 * events.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests : Play {

	[Fact]
	public void FirstStepsPlayByHand () {
		var log = Run("tap Area1");
		Assert.Contains("Sound: Sounds/TutorComplete", log);
		Assert.Contains("Tutorial step 1 done: Tap the field to open it", log);
		Run("wait 2");
		Assert.Equal("Harvest 20 coins", Host.Scene.Tutorial.TutorText.text);
		Assert.Equal("Area1", FingerOn);
		Run("tap Area1");
		// The finger hides while a tap is handled and returns to Area1 after the 1.1 s wait.
		Assert.Equal("hidden", FingerOn);
		Run("wait 1.1");
		Assert.Equal("Area1", FingerOn);
		// With the tap above, these nineteen taps harvest the twenty coins the goal asks for, one
		// coin per tap.
		for (int i = 0; i < 19; i++)
			Run("tap Area1");
		Run("wait 3");
		Assert.Equal(TutorEvent.Gain20, Data.TutorialEvents.Last());
		Assert.True(Playing(Host.Scene.UIManager.BuildButtonAnimator, "BuildButtonShow"));
		Assert.Equal("BuildButton", FingerOn);
		Run("click GameManager SwitchBuild", "wait 1.1");
		Assert.Equal("Area1", FingerOn);
		// Opening Area1 placed one unit, so four plantings bring it to the five units this step
		// needs.
		Run("tap Area1", "tap Area1", "tap Area1", "tap Area1", "wait 2.5");
		Assert.Equal(TutorEvent.Plant5Units, Data.TutorialEvents.Last());
		Assert.Equal("BuildButton", FingerOn);
	}

	[Fact]
	public void UnlockArea2PointsAtArea2OnceItCanBePaidInDefaultMode () {
		Force(3);
		Assert.Equal("hidden", FingerOn);
		GameManager.GainIncome(100);
		Run("wait 1");
		// After coins are added, the finger moves to Area2 within a second.
		Assert.Equal("Area2", FingerOn);
		Run("tap Area2", "wait 2.5");
		Assert.Equal(TutorEvent.UnlockArea2, Data.TutorialEvents.Last());
		Assert.True(Host.Scene.Tutorial.BuildButtonRays.activeSelf);
		GameManager.GainIncome(1000);
		Run("wait 1");
		// Gaining 1000 more coins turns the build button rays off again within a second.
		Assert.False(Host.Scene.Tutorial.BuildButtonRays.activeSelf);
	}

	[Fact]
	public void AutoProgress1ShowsTheMenuButtonThenTheItemToBuy () {
		Force(5);
		Assert.True(Playing(Host.Scene.MainMenu.MainMenuButton, "MainMenuButtonShow"));
		Assert.True(Host.Scene.MainMenu.MainMenuButtonSign.activeSelf);
		Assert.Equal("MainMenuButton", FingerOn);
		Run("click MainMenuManager ShowMainMenu", "wait 1.1");
		Assert.Equal("AutoProgress1", FingerOn);
		Run("click AutoProgress1 Buy");
		Assert.Equal(TutorEvent.AutoProgress1, Data.TutorialEvents.Last());
	}

	[Fact]
	public void CloudAndSunAppearAndTheirTouchOpensThePopup () {
		Force(6);
		Assert.True(Host.Scene.Rain.Shown);
		Assert.Equal("CloudPointer", FingerOn);
		Run("tap Rain");
		Assert.Equal(TutorEvent.Cloud, Data.TutorialEvents.Last());
		Assert.True(PopupManager.PopupIsShown);
		Run("click PopupManager ClosePopup", "wait 3");
		Assert.True(Playing(Host.Scene.UIManager.FacebookButtonAnimator, "BuildButtonShow"));
		Force(1);
		Assert.Equal("SunPointer", FingerOn);
		Run("tap Sun");
		Assert.Equal(TutorEvent.Sun, Data.TutorialEvents.Last());
		// Touching the sun opens the PreSun popup from the popup list.
		Assert.True(PopupManager.Popups.Find(p => p.PopupType == PopupType.PreSun).IsActive);
	}

	[Fact]
	public void ForcedStepsEndTheTutorialWithTheTractorAndHarvest () {
		Force(10);
		Assert.Equal("Open six fields, " + Environment.NewLine + "the mole shows where to dig next", Host.Scene.Tutorial.TutorText.text);
		Assert.DoesNotContain(Host.Scene.Tutorial.BuildButtonRays, Engine.Objects);
		Assert.True(Host.Scene.UIManager.Mole.activeSelf);
		// Two more finish calls add only one new step, so the count ends at eleven.
		var log = Run("click TutorialManager TryFinishTutorStep true", "click TutorialManager TryFinishTutorStep true", "wait 3");
		Assert.Equal(11, Data.TutorialEvents.Count);
		Assert.Contains("Tutorial step 11 done", log);
		Assert.Equal(Host.Scene.Areas[6].transform.position, Host.Scene.UIManager.Mole.transform.position);
		Assert.True(Host.Scene.UIManager.Tractor.gameObject.activeSelf);
		Assert.True(Playing(Host.Scene.UIManager.HarvestButton, "HarvestButtonShow"));
		Assert.Equal(86400, Data.HarvestCounter);
		Assert.Equal("hidden", FingerOn);
		// A further call after the last step sets up nothing new and records no event.
		Assert.DoesNotContain("Setup Event", Run("click TutorialManager TryFinishTutorStep true", "wait 3"));
		Assert.Equal(11, Data.TutorialEvents.Count);
	}
}
