// Stand-in for Unity's UI and event-system types (UnityEngine.UI, UnityEngine.EventSystems): only the
// members that the game calls. Nothing is drawn; the host reads the values.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Sprite overrideSprite;
		public float fillAmount = 1;
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerEnterHandler {
		void OnPointerEnter (PointerEventData eventData);
	}

	public interface IPointerExitHandler {
		void OnPointerExit (PointerEventData eventData);
	}
}
