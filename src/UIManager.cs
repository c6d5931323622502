using System.Linq;
using UnityEngine;

public class UIManager : MonoBehaviour {

	public static UIManager Instance { get; private set; }

	public GameObject MainMenuChild;
	public GameObject BuildButton;
	public Animator BuildButtonAnimator;
	public Animator FacebookButtonAnimator;
	public Animator HarvestButton;
	public MainMenuManager MainMenu;
	public Accounting Accounting;
	public Animator Tractor;
	public GameObject Mole;

	void Awake () {
		Instance = this;
	}

	// The mole sits on the first locked field, and goes once every field is open.
	public void UpdateMole () {
		var locked = GameManager.Instance.IncomeMakers.FirstOrDefault(i => !i.Unlocked);
		if (locked == null)
			Mole.SetActive(false);
		else
			Mole.transform.position = locked.transform.position;
	}
}
