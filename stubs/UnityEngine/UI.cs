// Stand-in for Unity's UI, not Unity's code: the fields the scripts read and write, and the
// On Click list of a Button, which the host fills as a scene file would.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);

		public void Invoke()
		{
			foreach (var call in calls)
				call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Scrollbar : Component
	{
		public float size;
	}

	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite overrideSprite;
	}

	public class Button : Component
	{
		public Image image;
		public readonly Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
