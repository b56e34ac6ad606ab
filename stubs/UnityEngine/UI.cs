// Stand-in for Unity's UI (UnityEngine.UI): the widgets that the game's scripts read and set,
// holding what they show. The player loop runs each active layout group's layout pass once a frame.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Toggle : MonoBehaviour
	{
		bool on;

		// What the scene joins to the toggle's change: called when isOn takes another value.
		public System.Action<bool> onValueChanged;

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				onValueChanged?.Invoke(value);
			}
		}
	}

	public class InputField : MonoBehaviour
	{
		public string text = "";
	}

	public class GridLayoutGroup : MonoBehaviour
	{
		public Vector2 spacing;
		public RectOffset padding = new RectOffset();
		public Vector2 cellSize;

		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }

		public virtual void CalculateLayoutInputHorizontal() { }
	}
}
