using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The panel that shows the coins and the puzzle badge and counter.
/// </summary>
public class Accounting : MonoBehaviour {

	public Image PuzzleSign;
	public Text PuzzleCounter;
	public Text CoinsText;

	void Start () {
		UpdateUI();
	}

	public void UpdateUI () {
		CoinsText.text = PlayerData.Instance.GetMoney(GameCurrency.Coins).ToString();
	}
}
