/*
 * Maps each cinematic identifier to its behaviour tree class and back, and sorts numeric node ids
 * into action or decorator ranges. InstantiateTree builds a fresh tree for a TreeType and agent.
 * Type recovers the TreeType from an existing tree by testing its runtime class. IsAction and
 * IsDecorator compare an id against the bounds of the ActionType and DecoratorType enums, so those
 * enum values decide the ranges. Every member is static, and no state is shared between calls.
 */
using System;

using Behave.Runtime;


/// <summary>
/// Holds only static lookups; nothing here keeps per-instance data.
/// </summary>
public class BLRealTimeCinemasLibrary
{
	/// <summary>
	/// The position of each member matches the C0T class index used in both InstantiateTree and
	/// Type, so the member at position n pairs with C0Tn. Unknown comes last, with implicit value
	/// 28, and has no tree class.
	/// </summary>
	public enum TreeType
	{
		Cinematics_TheChallenge,
		Cinematics_TheMasacreAtJerico,
		Cinematics_IntroCinematic,
		Cinematics_PestilenceDuel,
		Cinematics_PestilenceDead,
		Cinematics_BadGuysEntrance,
		Cinematics_Act3Intro,
		Cinematics_FriendSheriff,
		Cinematics_WarEntrance,
		Cinematics_WarDefeat,
		Cinematics_WarInterogation,
		Cinematics_DeathOfWar,
		Cinematics_SheriffCaptureNews,
		Cinematics_FamineIntro,
		Cinematics_FamineDeath,
		Cinematics_DeathFaceOff,
		Cinematics_DeathDies,
		Cinematics_Celebration,
		Cinematics_SheriffHurt,
		Cinematics_DeathEscapes,
		Cinematics_SaveNewNazareth,
		Cinematics_ProtectTheTrain,
		Cinematics_HideoutEndCinema,
		Cinematics_LouisWelcome,
		Cinematics_DoorsBlown,
		Cinematics_ProtectTheTowers,
		Cinematics_LouisThanks,
		Cinematics_LouisGameOver,
		Unknown
	}
	/// <summary>
	/// Actions 1 through 14 are contiguous, and IsAction takes FollowSpline and Unknown as its
	/// inclusive bounds. Any value placed outside 1..14 would not count as an action.
	/// </summary>
	public enum ActionType
	{
		FollowSpline = 1,
		StartDialog = 2,
		LookAtTarget = 3,
		Wait = 4,
		SendMessageToActor = 5,
		EndScene = 6,
		PlayAnimation = 7,
		StopLookAt = 8,
		PlayAudio = 9,
		ActivateCamera = 10,
		TransitionCamera = 11,
		StopAudio = 12,
		SendMessageToTarget = 13,
		Unknown = 14,
		/// <summary>
		/// These aliases reuse existing values, so they add no new id and do not widen the range
		/// IsAction checks.
		/// </summary>
		FollowSplineAction = FollowSpline,
		StartDialogAction = StartDialog,
		LookAtTargetAction = LookAtTarget,
		EndSceneAction = EndScene,
		PlayAnimationAction = PlayAnimation,
	}
	/// <summary>
	/// The single value 15 comes right after ActionType.Unknown at 14, so an id can never be both
	/// an action and a decorator.
	/// </summary>
	public enum DecoratorType
	{
		Unknown = 15
	}
	/// <summary>
	/// Unknown takes the implicit value 1, following selector1 at 0.
	/// </summary>
	public enum ContextType
	{
		selector1 = 0,
		Unknown,
	}
	public enum PriorityType
	{
		Unknown = 0
	}
	
	/// <summary>
	/// Each call constructs a new tree bound to the given agent, so two calls never return the same
	/// instance. For example, Cinematics_PestilenceDuel, at position 3, yields a
	/// BTRealTimeCinemasLibraryC0T3.
	/// </summary>
	public static Tree InstantiateTree ( TreeType treeType, IAgent agent )
	{
		switch( treeType )
		{
		case TreeType.Cinematics_TheChallenge:
			return new BTRealTimeCinemasLibraryC0T0( agent );
		case TreeType.Cinematics_TheMasacreAtJerico:
			return new BTRealTimeCinemasLibraryC0T1( agent );
		case TreeType.Cinematics_IntroCinematic:
			return new BTRealTimeCinemasLibraryC0T2( agent );
		case TreeType.Cinematics_PestilenceDuel:
			return new BTRealTimeCinemasLibraryC0T3( agent );
		case TreeType.Cinematics_PestilenceDead:
			return new BTRealTimeCinemasLibraryC0T4( agent );
		case TreeType.Cinematics_BadGuysEntrance:
			return new BTRealTimeCinemasLibraryC0T5( agent );
		case TreeType.Cinematics_Act3Intro:
			return new BTRealTimeCinemasLibraryC0T6( agent );
		case TreeType.Cinematics_FriendSheriff:
			return new BTRealTimeCinemasLibraryC0T7( agent );
		case TreeType.Cinematics_WarEntrance:
			return new BTRealTimeCinemasLibraryC0T8( agent );
		case TreeType.Cinematics_WarDefeat:
			return new BTRealTimeCinemasLibraryC0T9( agent );
		case TreeType.Cinematics_WarInterogation:
			return new BTRealTimeCinemasLibraryC0T10( agent );
		case TreeType.Cinematics_DeathOfWar:
			return new BTRealTimeCinemasLibraryC0T11( agent );
		case TreeType.Cinematics_SheriffCaptureNews:
			return new BTRealTimeCinemasLibraryC0T12( agent );
		case TreeType.Cinematics_FamineIntro:
			return new BTRealTimeCinemasLibraryC0T13( agent );
		case TreeType.Cinematics_FamineDeath:
			return new BTRealTimeCinemasLibraryC0T14( agent );
		case TreeType.Cinematics_DeathFaceOff:
			return new BTRealTimeCinemasLibraryC0T15( agent );
		case TreeType.Cinematics_DeathDies:
			return new BTRealTimeCinemasLibraryC0T16( agent );
		case TreeType.Cinematics_Celebration:
			return new BTRealTimeCinemasLibraryC0T17( agent );
		case TreeType.Cinematics_SheriffHurt:
			return new BTRealTimeCinemasLibraryC0T18( agent );
		case TreeType.Cinematics_DeathEscapes:
			return new BTRealTimeCinemasLibraryC0T19( agent );
		case TreeType.Cinematics_SaveNewNazareth:
			return new BTRealTimeCinemasLibraryC0T20( agent );
		case TreeType.Cinematics_ProtectTheTrain:
			return new BTRealTimeCinemasLibraryC0T21( agent );
		case TreeType.Cinematics_HideoutEndCinema:
			return new BTRealTimeCinemasLibraryC0T22( agent );
		case TreeType.Cinematics_LouisWelcome:
			return new BTRealTimeCinemasLibraryC0T23( agent );
		case TreeType.Cinematics_DoorsBlown:
			return new BTRealTimeCinemasLibraryC0T24( agent );
		case TreeType.Cinematics_ProtectTheTowers:
			return new BTRealTimeCinemasLibraryC0T25( agent );
		case TreeType.Cinematics_LouisThanks:
			return new BTRealTimeCinemasLibraryC0T26( agent );
		case TreeType.Cinematics_LouisGameOver:
			return new BTRealTimeCinemasLibraryC0T27( agent );

		// Reached for TreeType.Unknown or any integer cast to TreeType outside the listed members,
		// so callers receive null instead of a tree.
		default : 
			return null;
		}
	}
	/// <summary>
	/// Checks the runtime class with `is` in index order and returns the first match. For each
	/// listed type t, Type(InstantiateTree(t, agent)) gives back t.
	/// </summary>
	public static TreeType Type(Tree tree)
	{
		if( tree is BTRealTimeCinemasLibraryC0T0 )
		{
			return TreeType.Cinematics_TheChallenge;
		}
else if( tree is BTRealTimeCinemasLibraryC0T1 )
		{
			return TreeType.Cinematics_TheMasacreAtJerico;
		}
else if( tree is BTRealTimeCinemasLibraryC0T2 )
		{
			return TreeType.Cinematics_IntroCinematic;
		}
else if( tree is BTRealTimeCinemasLibraryC0T3 )
		{
			return TreeType.Cinematics_PestilenceDuel;
		}
else if( tree is BTRealTimeCinemasLibraryC0T4 )
		{
			return TreeType.Cinematics_PestilenceDead;
		}
else if( tree is BTRealTimeCinemasLibraryC0T5 )
		{
			return TreeType.Cinematics_BadGuysEntrance;
		}
else if( tree is BTRealTimeCinemasLibraryC0T6 )
		{
			return TreeType.Cinematics_Act3Intro;
		}
else if( tree is BTRealTimeCinemasLibraryC0T7 )
		{
			return TreeType.Cinematics_FriendSheriff;
		}
else if( tree is BTRealTimeCinemasLibraryC0T8 )
		{
			return TreeType.Cinematics_WarEntrance;
		}
else if( tree is BTRealTimeCinemasLibraryC0T9 )
		{
			return TreeType.Cinematics_WarDefeat;
		}
else if( tree is BTRealTimeCinemasLibraryC0T10 )
		{
			return TreeType.Cinematics_WarInterogation;
		}
else if( tree is BTRealTimeCinemasLibraryC0T11 )
		{
			return TreeType.Cinematics_DeathOfWar;
		}
else if( tree is BTRealTimeCinemasLibraryC0T12 )
		{
			return TreeType.Cinematics_SheriffCaptureNews;
		}
else if( tree is BTRealTimeCinemasLibraryC0T13 )
		{
			return TreeType.Cinematics_FamineIntro;
		}
else if( tree is BTRealTimeCinemasLibraryC0T14 )
		{
			return TreeType.Cinematics_FamineDeath;
		}
else if( tree is BTRealTimeCinemasLibraryC0T15 )
		{
			return TreeType.Cinematics_DeathFaceOff;
		}
else if( tree is BTRealTimeCinemasLibraryC0T16 )
		{
			return TreeType.Cinematics_DeathDies;
		}
else if( tree is BTRealTimeCinemasLibraryC0T17 )
		{
			return TreeType.Cinematics_Celebration;
		}
else if( tree is BTRealTimeCinemasLibraryC0T18 )
		{
			return TreeType.Cinematics_SheriffHurt;
		}
else if( tree is BTRealTimeCinemasLibraryC0T19 )
		{
			return TreeType.Cinematics_DeathEscapes;
		}
else if( tree is BTRealTimeCinemasLibraryC0T20 )
		{
			return TreeType.Cinematics_SaveNewNazareth;
		}
else if( tree is BTRealTimeCinemasLibraryC0T21 )
		{
			return TreeType.Cinematics_ProtectTheTrain;
		}
else if( tree is BTRealTimeCinemasLibraryC0T22 )
		{
			return TreeType.Cinematics_HideoutEndCinema;
		}
else if( tree is BTRealTimeCinemasLibraryC0T23 )
		{
			return TreeType.Cinematics_LouisWelcome;
		}
else if( tree is BTRealTimeCinemasLibraryC0T24 )
		{
			return TreeType.Cinematics_DoorsBlown;
		}
else if( tree is BTRealTimeCinemasLibraryC0T25 )
		{
			return TreeType.Cinematics_ProtectTheTowers;
		}
else if( tree is BTRealTimeCinemasLibraryC0T26 )
		{
			return TreeType.Cinematics_LouisThanks;
		}
else if( tree is BTRealTimeCinemasLibraryC0T27 )
		{
			return TreeType.Cinematics_LouisGameOver;
		}

		// A null tree fails every `is` test and ends here, as does any Tree whose class is none of
		// the 28 checked.
		return TreeType.Unknown;
	}
	/// <summary>
	/// Inclusive bounds of 1 and 14: ids 1 and 14 return true, while 0 and 15 return false.
	/// ActionType.Unknown itself counts as an action.
	/// </summary>
	public static bool IsAction ( int id )
	{
		return ( id >= (int)ActionType.FollowSpline && id <= (int)ActionType.Unknown );
	}
	/// <summary>
	/// The lower and upper bounds are the same value, so only id 15 returns true.
	/// </summary>
	public static bool IsDecorator ( int id )
	{
		return ( id >= (int)DecoratorType.Unknown && id <= (int)DecoratorType.Unknown );
	}
}
