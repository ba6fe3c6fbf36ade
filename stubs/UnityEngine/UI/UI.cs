// Stand-in for Unity's UI (not Unity's code): texts, images and buttons, as state only.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		// The Image on the button's object.
		public Image image { get { return GetComponent<Image> (); } }
	}
}
