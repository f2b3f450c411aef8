/*
 * Collects the game's shared enumerations, two changeable static settings and a read-only record
 * of one adventure's goals under one static class. None of the enums set explicit values, so each
 * member is numbered from zero in the order it is declared. AdventuresData is filled once through
 * its constructor and afterwards only read through its accessor methods.
 */
using UnityEngine;

public static class Constants
{
  public enum EnemyTriggerType
  {
	kEnemyTriggerSmall,
	kEnemyTriggerBig,
  }
  public enum LogOwner
  {
	kOwnerNone,
	kOwnerPlayer,
	kOwnerPlayerMate,
  }
  public enum CameraState
  {
	kCameraStarting,
	kCameraBack,
	kCameraTop,
	kCameraRotating,
  }
  public enum FamilyMemberState
  {
	kFamilyMemberIdle,
	kFamilyMemberRunning,
	kFamilyMemberDead,
	kFamilyMemberAttacking,
	kFamilyMemberRunningBack,
	kFamilyMemberFree,
	kFamilyMemberChangingDirection,
  }
  public enum AdventuresPanelType
  {
	kAdventuresPanelStart,
	kAdventuresPanelFailed,
	kAdventuresPanelCompleted,
  }
  public enum GameType
  {
	kGameTypeNormal,
	kGameTypeAdventures,
	kGameTypeBattles,
  }
  public enum Quality
  {
	kQualityHigh,
	kQualityMedium,
	kQualityLow,
  }
  public enum GameState
  {
	kGameStateNotStarted,
	kGameStateStarted,
	kGameStatePaused,
	kGameStateEnded,
	kGameStateWaiting,
  }
  public enum ExtraType
  {
	kExtraNone,
	kExtraMate,
	kExtraSpecialLion,
	kExtraBabyPteranodon,
	kExtraBabyFireAnt,
	/// <summary>
	/// kExtraCount comes last, so its value is 5, the number of ExtraType members declared before
	/// it, kExtraNone included.
	/// </summary>
	kExtraCount,
  }
  public enum PlayerState
  {
	kPlayerIdle,
	kPlayerWalking,
	kPlayerRunning,
	kPlayerJumpingUp,
	kPlayerJumpingDown,
	kPlayerAttacking,
	kPlayerTakingDamage,
	kPlayerDead,
  }
  public enum EnemyType
  {
	kEnemyNone,
	kEnemyEagle,
	kEnemyDeer,
	kEnemyWolf,
	kEnemyFox,
	kEnemyGoat,
	kEnemyBear,
	kEnemyPony,
	kEnemyClan,
	kEnemyDuck,
	kEnemyRabbit,
  }
  public enum EnemyBossType
  {
	kBossNone,
	kBossFox,
	kBossGoat,
	kBossBear,
	kBossWolf,
	kBossDeer,
	kBossEagle,
	kBossPony,
	kBossFire,
	kBossElectric,
	kBossPink,
  }
  public enum BossCategory
  {
	kBossNormal,
	kBossSuper,
  }
  public enum EnemyState
  {
	kEnemyFree,
	kEnemyIdle,
	kEnemyRunning,
	kEnemyDead,
	kEnemyChangingDirection,
	kEnemyAttacking,
	kEnemeyChangingForcedDirection,
  }

  public enum HelpState
  {
	kHelpNoFamily,
	kHelpNoEnemy,
	kHelpOn,
  }
  public enum BookType
  {
	kBookLightning,
	kBookLight,
	kBookNature,
	kBookEarth,
  }

  /// <summary>
  /// Because hideSavers is a const, its false value is compiled into every place that reads it,
  /// unlike the static fields below.
  /// </summary>
  public const bool hideSavers = false;
  /// <summary>
  /// attackAddValue and canAttack are static fields, not constants, so any code can change them and
  /// every reader sees the one shared value.
  /// </summary>
  public static int attackAddValue = 0;
  public static bool canAttack = true;
  public struct AdventuresData
  {
	private string heading;
	private string description;
	private EnemyType[] targetType;
	private int[] killCount;
	private int bonusValue;
	private ExtraType extraType;
	private int extraCount;
	/// <summary>
	/// killCount comes before targetType here, which is not the order of the fields, so callers
	/// must pass the kill counts first. The arrays are stored by reference, so later changes to the
	/// caller's arrays show up through KillCount() and TargetType().
	/// </summary>
	public AdventuresData(string heading, string description, int[] killCount, int bonusValue, EnemyType[] targetType, ExtraType extraType, int extraCount) {
	   this.heading = heading;
		this.description = description;
		this.killCount = killCount;
		this.bonusValue = bonusValue;
		this.targetType = targetType;
		this.extraType = extraType;
		this.extraCount = extraCount;
	}
	public string Heading() {
	  return heading;
	}
	public string Description() {
	   return description;
	}
	/// <summary>
	/// Returns the stored array itself. Copies of this struct share the same array instance, so a
	/// change made through one copy is seen by all of them.
	/// </summary>
	public int[] KillCount() {
		return killCount;
	}
	public int BonusValue() {
		return bonusValue;
	}
	public EnemyType[] TargetType() {
		return targetType;
	}
	public ExtraType Extra() {
		return extraType;
	}
	public int ExtraCount() {
		return extraCount;
	}


  }

}
