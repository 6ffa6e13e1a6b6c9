/*
 * Declares the option sets for tweens: triggering events, play direction, and enable and disable
 * conditions.
 */
using UnityEngine;

namespace AnimationOrTween {
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		
		OnHoverTrue,	/// ホバーかどうかがTrueになったら
		OnHoverFalse,	/// ホバーかどうかがFalseになったら
		OnPressTrue, 	/// プレス中かどうかがTrueになったら
		OnPressFalse,	/// プレス中かどうかがFalseになったら
		
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		
		
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
	
	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and 1, with Toggle at 0 between them, and DisableCondition
		/// reuses these signs.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
	
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
	
	public enum DisableCondition 
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
