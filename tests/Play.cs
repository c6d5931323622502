using System.IO;
using UnityEngine;
using Xunit;

// Every test loads the scene afresh, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A new game in the host, played by typed lines.
public abstract class Play {
	protected Host Host;
	StringWriter output = new StringWriter();

	protected Play () {
		Host = new Host(output);
	}

	protected string Run (params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (var line in lines)
			Host.Run(line);
		return output.ToString();
	}

	protected static PlayerData Data { get { return PlayerData.Instance; } }

	protected static string Coins { get { return Data.GetMoney(GameCurrency.Coins).ToString(); } }

	protected static bool Playing (Animator animator, string state) {
		return Host.Playing(animator, state);
	}

	// Finishes the next steps through the tutorial's own forced path.
	protected void Force (int steps) {
		for (int i = 0; i < steps; i++) {
			int done = Data.TutorialEvents.Count;
			while (Data.TutorialEvents.Count == done)
				Run("click TutorialManager TryFinishTutorStep true");
			Run("wait 3");
		}
	}

	protected string FingerOn { get { return Host.FingerOn(); } }
}
