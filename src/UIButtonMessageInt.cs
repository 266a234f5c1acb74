/*
 * An NGUI input handler that, when the chosen Trigger fires, calls functionName through
 * SendMessage on target (or on itself), and optionally on every descendant, passing the int num.
 * Each event handler does nothing while the component is disabled. Buttons named Button_T2 or
 * Button_T3 under a parent named Tap get special cases that can suppress selection hover or,
 * depending on their label text, clicks.
 */
using UnityEngine;

/// <summary>
/// Very basic script that can call functions on the specified object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class UIButtonMessageInt : MonoBehaviour
{
	public int num;

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	bool mStarted = false;

	void Start ()
	{
		mStarted = true;
	}

	void OnEnable ()
	{
		if (mStarted)
		{
			// Re-enabling after Start replays the current highlight state, so a mouse-over or
			// mouse-out trigger fires without waiting for a new hover event.
			OnHover(UICamera.IsHighlighted(gameObject));
		}
	}

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))
			{
				Send();
			}
		}
	}

	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))
			{
				Send();
			}
		}
	}

	void OnSelect (bool isSelected)
	{
		// Deselection always passes, while selection only counts under controller input, where it
		// stands in for hovering.
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
		{
	    	if(gameObject.name.Equals("Button_T2") && transform.parent.name.Equals("Tap"))
			{
				return ; 
			}
			if(gameObject.name.Equals("Button_T3") && transform.parent.name.Equals("Tap") && transform.position.x > 0 )
			{
				return ; 
			}
			
			OnHover(isSelected);
		}
	}

	void OnClick ()
	{
		if (!enabled || trigger != Trigger.OnClick)
			return ;
		// The do/while(false) lets break skip Send; e.g. Button_T2 under Tap whose child label
		// reads OPTION never sends.
		do
		{ 
	    	if(gameObject.name.Equals("Button_T2") && transform.parent.name.Equals("Tap"))
			{
				UILabel lb = gameObject.GetComponentInChildren<UILabel>();

				if(lb!=null)
				{
					if(lb.text == "OPTION" )
						break ; 
				}	
			}
			else if(gameObject.name.Equals("Button_T3") && transform.parent.name.Equals("Tap"))
			{

				UILabel lb = gameObject.GetComponentInChildren<UILabel>();
				
				if(lb!=null)
				{
					if(lb.text == "CLOUD" )
						break ; 
				}
			}
			
			Send();
		} while (false) ;
	}

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick)
		{
			Send();
		}
	}

	void Send ()
	{
		if (string.IsNullOrEmpty(functionName)) return;

		// An unset target falls back to this object and is kept for later calls.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			// The Transform list includes target itself, so it receives the message too.
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
		}
	}

	void GetNumb_ (int i)
	{
		num = i;
	}
}
