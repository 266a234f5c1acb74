namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the tween should play toward.
	/// </summary>

	public enum Direction : int
	{
		/// <summary>
		/// Negative plays reverse, positive forward; zero toggles.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Tween when the object is disabled.
	/// </summary>

	public enum DisableCondition : int
	{
		/// <summary>
		/// Same signs as Direction: -1 after reverse, 1 after forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Tween when the object is enabled.
	/// </summary>

	public enum EnableCondition : int
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// What event will trigger the tween
	/// </summary>

	public enum Trigger : int
	{
		/// <summary>
		/// Unity saves these as ints; renumbering changes saved choices.
		/// </summary>
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
