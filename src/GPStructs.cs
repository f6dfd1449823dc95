// @cond DOXYGEN_EXCLUDE

using UnityEngine;

/**
 * Constant values for specifying which slot to use for cloud save.
 */
public static class GoogleCloudSlot
{
    /// Slot 0
    public const int SLOT_0 = 0;

    /// Slot 1
    public const int SLOT_1  = 1;
    /// Slot 2
    public const int SLOT_2  = 2;
    /// Slot 3
    public const int SLOT_3  = 3;
}

/** 
 * Achievement state constants, either the achievement is unlocked, revealed but not
 * unlocked, or hidden.
 */
public enum GPAchievementState
{
	/// Achievement is unlocked
	STATE_UNLOCKED = 0,
	/// Achievement is revealed but not unlocked
	STATE_REVEALED = 1,
	/// Achievement is hidden and not displayed to the user
	STATE_HIDDEN = 2
}

/*
 * Achievement type constants, either Standard or Incremental achievements.
 */
public enum GPAchievementType
{
	/// Standard achievements have no state and are only revealed or unlocked.
	TYPE_STANDARD = 0,
	/// Incremental achievements 
	TYPE_INCREMENTAL = 1
}

/**
 * Connection state constants.
 */
public enum GPConnectionState
{
	/// Caller has not configured appropriate connection settings
	STATE_UNCONFIGURED = 0,
	/// Connection has not been initiated or failed
	STATE_DISCONNECTED = 1,
	/// Connection is in progress
	STATE_CONNECTING = 2,
	/// Connection has completed
	STATE_CONNECTED = 3
}

/** 
 * Timespan constants, used to specify time period when extracting score data. If your game
 * offers weekly challenges and daily challenges this allows you to easily specify which
 * score block you need for a particular task.
 */
public enum GPBoardTimeSpan
{
	/// Score time period spans today
	TIME_SPAN_DAILY = 0,
	/// Score time period spans previous 7 days
	TIME_SPAN_WEEKLY = 1,
	/// Score time period spans all time
	TIME_SPAN_ALL_TIME = 2
}

/**
 * Collection type constants, public collection includes all other players as sources.
 * Social collection only includes players connected to the current player.
 */
public enum GPCollectionType
{
	/// Collection source includes all other users
	COLLECTION_PUBLIC = 0,
	/// Collection source includes only socially connected users
	COLLECTION_SOCIAL = 1
}
// @endcond
