// Stand-in for the game's scene file, which is not written: it creates the scene's objects, adds their
// components and wires their public fields as the editor would, and returns them. The host and the
// tests load it; each Load is a fresh start of the app, without the objects and static state of the
// last one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Google2u;

public class Scene {
	public GameManager GameManager;
	public UIManager UIManager;
	public MainMenuManager MainMenu;
	public TutorialManager Tutorial;
	public IncomeMaker[] Areas = new IncomeMaker[9];
	public BonusObject Sun, Rain;
	public MilestonesData Milestones;
	// Each shop item with the tab that holds it.
	public Dictionary<BuyItemController, GameObject> Shop = new Dictionary<BuyItemController, GameObject>();

	public static Scene Load () {
		ResetStatics();
		var scene = new Scene();
		scene.GameManager = Add<GameManager>("GameManager");
		for (int i = 0; i < 9; i++) {
			var area = scene.Areas[i] = Add<IncomeMaker>("Area" + (i + 1));
			area.Number = i + 1;
			area.gameObject.AddComponent<IncomeMakerTouchInputHandler>().IncomeMaker = area;
		}
		scene.GameManager.IncomeMakers = scene.Areas;

		var ui = scene.UIManager = Add<UIManager>("UIManager");
		ui.BuildButtonAnimator = Add<Animator>("BuildButton");
		ui.BuildButton = ui.BuildButtonAnimator.gameObject;
		ui.FacebookButtonAnimator = Add<Animator>("FacebookButton");
		ui.HarvestButton = Add<Animator>("HarvestButton");
		ui.Tractor = Add<Animator>("Tractor", false);
		ui.Mole = Create("Mole", false);
		var menu = scene.MainMenu = ui.MainMenu = Add<MainMenuManager>("MainMenuManager");
		menu.MainMenu = Add<Animator>("MainMenu", false).gameObject;
		menu.SettingsMenu = Add<SettingsMenuManager>("SettingsMenu");
		Wire(menu);
		// The label's text as the editor keeps it, until the first card.
		menu.CardDescription.text = TF.Get("Main.FarmMastery.UnlockedCrops.text");
		ui.Accounting = Add<Accounting>("Accounting");
		Wire(ui.Accounting);
		Wire(ui);

		foreach (var item in Bonus.BuyItems) {
			var controller = Add<BuyItemController>(item.Type + (item.ForArea > 0 ? item.ForArea.ToString() : "") + (item.Currency != GameCurrency.Coins ? item.Currency.ToString() : ""));
			controller.Item = item;
			controller.PriceText = controller.gameObject.AddComponent<Text>();
			scene.Shop[controller] = item.Type == BonusType.AutoProgress ? menu.HomeMenu
				: item.Currency == GameCurrency.Seeds ? menu.SeedMenu
				: item.Currency == GameCurrency.Gems ? menu.GemMenu
				: item.Currency == GameCurrency.RealMoney ? menu.IAPMenu
				: item.Type == BonusType.NewCard ? menu.CardMenu : menu.ShoeBoxMenu;
		}

		var tutorialAnimator = Add<Animator>("TutorialManager");
		var tutorial = scene.Tutorial = tutorialAnimator.gameObject.AddComponent<TutorialManager>();
		// The ends of these clips clear AnimationIsPlayed, as their keyframes do in the game.
		tutorialAnimator.OnStateEnd("TutorShowAnim", () => tutorial.AnimationIsPlayed = false);
		tutorialAnimator.OnStateEnd("TutorHideAnim", () => tutorial.AnimationIsPlayed = false);
		tutorial.FingerPanel = Add<Animator>("FingerPanel").gameObject;
		tutorial.BuildButtonRays = Create("BuildButtonRays", false);
		tutorial.AutoProgress1 = scene.Shop.Keys.First(c => c.Item.Type == BonusType.AutoProgress && c.Item.ForArea == 1);
		Wire(tutorial);

		scene.Sun = Add<BonusObject>("Sun");
		scene.Sun.Type = "Sun";
		scene.Rain = Add<BonusObject>("Rain");
		scene.Rain.Type = "Rain";
		Add<PopupManager>("PopupManager");
		Add<Popup>("PreRain").PopupType = PopupType.PreRain;
		Add<Popup>("PreSun").PopupType = PopupType.PreSun;
		Add<QualityManager>("QualityManager");
		scene.Milestones = Add<MilestonesData>("MilestonesData");
		return scene;
	}

	// Every object stands at its own place, so a place tells which object the finger points at.
	static GameObject Create (string name, bool active = true) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(Engine.Objects.Count * 10, 0);
		go.SetActive(active);
		return go;
	}

	static T Add<T> (string name, bool active = true) where T : Component, new() {
		return Create(name, active).AddComponent<T>();
	}

	// Fills each empty object, transform, animator, text or image field with a new object named
	// after the field (after its owner and the field where that name is taken).
	static void Wire (Component owner) {
		foreach (var field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			var type = field.FieldType;
			if (field.GetValue(owner) != null || !(type == typeof(GameObject) || type == typeof(Transform) || type == typeof(Animator) || type == typeof(Text) || type == typeof(Image)))
				continue;
			var go = Create(Engine.Find(field.Name) == null ? field.Name : owner.name + field.Name);
			field.SetValue(owner, type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (object)go.AddComponent(type));
		}
	}

	static Dictionary<FieldInfo, object> firstValues;

	// Every static field of the app goes back to the value it had when the app first started.
	static void ResetStatics () {
		if (firstValues == null)
			firstValues = typeof(Scene).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters && !t.Name.Contains("<") && t != typeof(Scene))
				.SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly); })
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => Copy(f.GetValue(null)));
		foreach (var pair in firstValues)
			pair.Key.SetValue(null, Copy(pair.Value));
	}

	// Collections are copied, so that what a run adds to them does not stay.
	static object Copy (object value) {
		return value is IEnumerable && !(value is string) ? Activator.CreateInstance(value.GetType(), value) : value;
	}
}
