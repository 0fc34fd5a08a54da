// Stand-in for Unity's UI (UnityEngine.UI): the controls keep the values that the scripts and the host set.
namespace UnityEngine.UI
{
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class RawImage : Behaviour {
		public Texture texture;
	}

	public class Button : Behaviour {
		public Image image;
	}

	public class Slider : Behaviour {
		public float value;
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}
}
