/*
 * A text-driven harness that plays the game scene like a phone user, one fixed 1/60 s frame at a
 * time. The constructor loads the scene, runs one frame and prints the start-up log. After that,
 * each Run line is dispatched to a command: touch commands set the engine's touch phase and call
 * pointer handlers on the object's components, click invokes a component method by reflection, and
 * wait advances frames. Every failure becomes a "failed:" line, and the log buffer is drained
 * after each command. State prints a multi-line snapshot read from the scene and player data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The phone and the player: loads the scene, runs 1/60 s frames and turns typed lines into touches,
/// button clicks, keys and waits. Each command prints what the game logged meanwhile.
/// </summary>
public class Host {

	/// <summary>
	/// Wait turns seconds into whole frames with this step: "wait 1" runs 60 frames, "wait 0.2"
	/// runs 12 and "wait 0.4" runs 24.
	/// </summary>
	public const float FrameTime = 1f / 60;
	public Scene Scene;
	TextWriter output;

	/// <summary>
	/// One frame is run before any command, and whatever was logged while loading and during that
	/// frame is printed before the first command's output.
	/// </summary>
	public Host (TextWriter output) {
		this.output = output;
		Scene = Scene.Load();
		Engine.SetPhone();
		Frame();
		PrintLog();
	}

	public void Run (string line) {
		// Repeated spaces are ignored, and a blank line returns at once without printing anything.
		// A missing word throws IndexOutOfRangeException inside the try, so it is reported as a
		// failed line.
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try {
			switch (words[0]) {
			// tap is a swipe over only the first name, so any further names are ignored.
			case "tap": Swipe(words.Skip(1).Take(1)); break;
			case "swipe": Swipe(words.Skip(1)); break;
			// Numbers are parsed with the invariant culture, so "0.2" reads the same whatever the
			// machine's locale is.
			case "hold": Hold(words[1], float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "click": Click(words[1], words[2], words.Length > 3 ? words[3] : null); break;
			case "key":
				// The key name must match a KeyCode member exactly, for example "Escape". One
				// frame is then run so the key is seen.
				Engine.SetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Frame();
				break;
			case "wait": Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "state": State(); break;
			case "milestones": Milestones(words[1]); break;
			case "milestone":
				var row = Scene.Milestones.GetRow(words[1]);
				// Anything logged while reading the row is printed before the row itself. For a
				// matching row, the cells are printed joined by commas.
				PrintLog();
				output.WriteLine(row == null ? "no row" : string.Join(",", row.Cells));
				break;
			default: output.WriteLine("unknown command: " + words[0]); break;
			}
		} catch (Exception e) {
			// Only the exception's type name and message are printed. Run then goes on and still
			// drains the log.
			output.WriteLine("failed: " + e.GetType().Name + ": " + e.Message);
		}
		PrintLog();
	}

	public void Wait (float seconds) {
		// The bound is recomputed on every pass, and Math.Round rounds halves to even. Any value
		// below half a frame, including zero or a negative number, runs no frame.
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
			Frame();
	}

	void Frame () {
		Engine.Frame(FrameTime);
	}

	GameObject Find (string name) {
		var go = Engine.Find(name);
		if (go == null)
			throw new ArgumentException("no object " + name);
		return go;
	}

	// A finger goes down on the first object and moves over the others, one frame each, as a touch
	// screen reports it: enter and down on the first, exit and enter on the way, up and exit at the end.
	void Swipe (IEnumerable<string> names) {
		GameObject last = null;
		// All names are resolved before any touch is set, so an unknown name fails the command
		// without a half-made gesture. For "swipe A B", frame 1 is Began with enter and down on A,
		// frame 2 is Moved with exit on A and enter on B, and then B is lifted.
		foreach (var go in names.Select(Find).ToList()) {
			Engine.SetTouch(last == null ? TouchPhase.Began : TouchPhase.Moved);
			if (last != null)
				Handler<IPointerExitHandler>(last, h => h.OnPointerExit(new PointerEventData()));
			Handler<IPointerEnterHandler>(go, h => h.OnPointerEnter(new PointerEventData()));
			if (last == null)
				Handler<IPointerDownHandler>(go, h => h.OnPointerDown(new PointerEventData()));
			Frame();
			last = go;
		}
		Lift(last);
	}

	void Hold (string name, float seconds) {
		var go = Find(name);
		// The first frame carries Began, and the rest of the time is Stationary. "hold X 1"
		// therefore runs 1 + 59 = 60 frames before the lift.
		Engine.SetTouch(TouchPhase.Began);
		Handler<IPointerEnterHandler>(go, h => h.OnPointerEnter(new PointerEventData()));
		Handler<IPointerDownHandler>(go, h => h.OnPointerDown(new PointerEventData()));
		Frame();
		Engine.SetTouch(TouchPhase.Stationary);
		Wait(seconds - FrameTime);
		Lift(go);
	}

	/// <summary>
	/// No frame runs here. The touch is cleared right after the exit handlers, so the next frame
	/// runs with no touch.
	/// </summary>
	void Lift (GameObject go) {
		Engine.SetTouch(TouchPhase.Ended);
		Handler<IPointerExitHandler>(go, h => h.OnPointerExit(new PointerEventData()));
		Engine.SetTouch(null);
	}

	/// <summary>
	/// Every component on the object that implements T receives the call, and an object with none
	/// of them is left untouched.
	/// </summary>
	static void Handler<T> (GameObject go, Action<T> action) {
		foreach (var handler in go.GetComponents<T>())
			action(handler);
	}

	// A button wired to a public method of a component on the object.
	void Click (string name, string methodName, string argument) {
		foreach (var component in Find(name).GetComponents<Component>()) {
			// With no argument, a method qualifies if all its parameters have defaults, which
			// includes methods with none. With an argument, it must take exactly one parameter.
			// GetMethods also lists inherited public methods, and the first match in reflection
			// order wins.
			var method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && (argument == null ? m.GetParameters().All(p => p.HasDefaultValue) : m.GetParameters().Length == 1));
			if (method == null)
				continue;
			var parameters = method.GetParameters();
			// A method without parameters gets null. Otherwise the single value is either the
			// first parameter's default or the text converted to the parameter's type, so "3"
			// becomes 3 for an int.
			var arguments = parameters.Length == 0 ? null : new[] { argument == null ? parameters[0].DefaultValue : Convert.ChangeType(argument, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
			try {
				method.Invoke(component, arguments);
			} catch (TargetInvocationException e) {
				// The reflection wrapper is dropped and the game's own exception is rethrown with
				// its stack, so Run reports that exception's type and message.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			// Only the first component with a matching method is invoked.
			return;
		}
		throw new ArgumentException("no method " + methodName + " on " + name);
	}

	// Google2u's import: the table is cleared, then each line of the file becomes a row.
	void Milestones (string file) {
		// Blank and whitespace-only lines are skipped. Each remaining line is split on every
		// comma, with no quoting, and the resulting row count is printed.
		Scene.Milestones.Clear();
		foreach (var line in File.ReadAllLines(file).Where(l => l.Trim() != ""))
			Scene.Milestones.AddRowGeneric(line.Split(',').ToList());
		output.WriteLine(Scene.Milestones.Rows.Count + " rows");
	}

	void PrintLog () {
		foreach (var line in Debug.Lines)
			output.WriteLine("log: " + line);
		// Clearing the buffer ensures each log line is printed only once, under the command that
		// produced it.
		Debug.Lines.Clear();
	}

	public static bool Playing (Animator animator, string state) {
		// Only animator layer 0 is checked, and a null animator counts as not playing.
		return animator != null && animator.GetCurrentAnimatorStateInfo(0).IsName(state);
	}

	static string Shown (bool shown) {
		return shown ? "shown" : "hidden";
	}

	// The object the tutorial's finger points at, found by its place, or "hidden".
	public string FingerOn () {
		var tutorial = Scene.Tutorial;
		if (!Playing(tutorial.FingerPanel.GetComponent<Animator>(), "FingerShowAnim"))
			return "hidden";
		var place = tutorial.FingerRoot.transform.position;
		// Positions must be exactly equal. The finger root and the Mole are skipped, and if
		// nothing else sits there the raw position is returned.
		var go = Engine.Objects.FirstOrDefault(o => o != tutorial.FingerRoot && o.name != "Mole" && o.transform.position.Equals(place));
		return go == null ? place.ToString() : go.name;
	}

	public void State () {
		var s = Scene;
		var data = PlayerData.Instance;
		// The lines come out in a fixed order: money, one line per area, tutorial, menu, card
		// panel, accounting, buttons, sky and popups, then shop.
		output.WriteLine("coins " + data.GetMoney(GameCurrency.Coins) + ", seeds " + data.GetMoney(GameCurrency.Seeds) + ", gems " + data.GetMoney(GameCurrency.Gems) + "; mode " + GameManager.Mode);
		foreach (var area in s.Areas)
			output.WriteLine(area.name + ": " + (area.Unlocked ? area.UnitsCount + " units, unit price " + area.CurrentUnitPrice + ", harvest " + (area.Economy.BasicIncome * area.UnitsCount) : "locked, opens for " + area.Economy.MoneyToUnlock)
				+ (area.enabled ? "" : ", paused") + (data.GainedBonuses.Any(b => b.Type == BonusType.AutoProgress && b.ForArea == area.Number) ? ", auto every " + area.Economy.BasicIncomeSpeed + " s" : ""));
		var tutorial = s.Tutorial;
		var finger = FingerOn();
		// With fewer than 11 recorded events, the step shown is count + 1 together with that
		// TutorEvent value. Newlines in the goal are replaced by "|" so the line stays whole.
		output.WriteLine("tutorial: " + (data.TutorialEvents.Count < 11 ? "step " + (data.TutorialEvents.Count + 1) + " " + (TutorEvent)(data.TutorialEvents.Count + 1) : "finished")
			+ ", goal \"" + tutorial.TutorText.text.Replace(Environment.NewLine, "|") + "\", finger " + (finger == "hidden" ? "hidden" : "on " + finger));
		var menu = s.MainMenu;
		// The tab is the first active object in this list. Only the shop items mapped to that tab
		// are listed after it.
		var tab = new[] { menu.HomeMenu, menu.CoinMenu, menu.SeedMenu, menu.GemMenu, menu.CardMenu, menu.ShoeBoxMenu, menu.IAPMenu, menu.SettingsMenu.gameObject }.FirstOrDefault(t => t.activeSelf);
		output.WriteLine("menu: " + (MainMenuManager.IsActive ? "open on " + (tab == null ? "no tab" : tab.name) + (menu.MainMenu.activeSelf ? "" : " (the overlay is hidden)")
			+ (tab == menu.CardMenu && menu.CardMenuLocker.activeSelf || tab == menu.ShoeBoxMenu && menu.ShoeBoxLocker.activeSelf ? ", locked" : "")
			+ string.Concat(s.Shop.Where(i => i.Value == tab).Select(i => "; " + Item(i.Key))) : "closed" + (menu.MainMenu.activeSelf ? " (the overlay is leaving)" : "")));
		output.WriteLine("card panel: " + menu.CardProgressText.text + " \"" + menu.CardDescription.text + "\", badge " + Sprite(menu.PuzzleSign)
			+ (menu.PlatinumLevelText.enabled && menu.PlatinumLevelText.text != "" ? ", level " + menu.PlatinumLevelText.text : "") + ", fill " + menu.CardProgressFiller.fillAmount
			+ "; boxes " + menu.CardBoxCounter.text + (menu.MainMenuButtonBox.activeSelf ? ", box button " + menu.MainMenuButtonBoxCounter.text : "")
			+ (menu.LockedBoxImage.enabled ? ", box locked" : "") + (Playing(menu.MainMenu.GetComponent<Animator>(), "MainMenuIdlePulse") ? ", pulse" : ""));
		var accounting = s.UIManager.Accounting;
		output.WriteLine("accounting: coins " + accounting.CoinsText.text + ", badge " + Sprite(accounting.PuzzleSign) + ", counter " + accounting.PuzzleCounter.text);
		var ui = s.UIManager;
		output.WriteLine("buttons: main menu " + Shown(Playing(menu.MainMenuButton, "MainMenuButtonShow")) + (menu.MainMenuButtonSign.activeSelf ? " with alert" : "")
			+ ", build " + Shown(Playing(ui.BuildButtonAnimator, "BuildButtonShow")) + ", facebook " + Shown(Playing(ui.FacebookButtonAnimator, "BuildButtonShow"))
			+ ", harvest " + Shown(Playing(ui.HarvestButton, "HarvestButtonShow")) + ", rays " + (Engine.Objects.Contains(tutorial.BuildButtonRays) ? Shown(tutorial.BuildButtonRays.activeSelf) : "destroyed")
			+ ", tractor " + Shown(ui.Tractor.gameObject.activeSelf) + ", mole " + (ui.Mole.activeSelf ? "on " + s.Areas.First(a => a.transform.position.Equals(ui.Mole.transform.position)).name : "hidden")
			+ "; harvest counter " + data.HarvestCounter);
		output.WriteLine("sky: " + string.Join(", ", BonusObject.AllObjects.Select(o => o.name + " " + Shown(o.Shown))) + "; popups: "
			+ string.Join(", ", PopupManager.Popups.Where(p => p.IsActive).Select(p => p.name).DefaultIfEmpty("none")));
		output.WriteLine("shop: " + string.Join(", ", s.Shop.Keys.Select(Item)));
	}

	static string Item (BuyItemController item) {
		// This prints lines such as "AutoProgress1 500 Coins can buy".
		return item.name + " " + (item.PriceText.text == "" ? "(no price)" : item.PriceText.text) + (item.CanBuy ? " can buy" : "");
	}

	static string Sprite (Image image) {
		return image.sprite == null ? "none" : image.sprite.name;
	}
}
