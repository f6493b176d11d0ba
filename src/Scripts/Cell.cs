public enum enCellType{
	Run, // no obstacles
	NonJump, // a pit but the player is safe because of an obstacle e.g. buildings either side
	JumpGap, // requires a player to jump
	JumpObstacle, // require a player to jump
	DuckObstacle, // require a player to duck
	LedgeLeft, // player is forced left on a ledge
	LedgeRight, // player is forced right on a ledge
	DuckJump,
	HeroBash, // hero will need to bash to get past obstacle
	Corner,
	CornerLeft,
	CornerRight
}

/// <summary>
/// None comes last, so an unassigned enCellDir is North rather than None.
/// </summary>
public enum enCellDir{
	North,
	East,
	West,
	South,
	NorthSouth,
	EastWest,
	None
}

/// <summary>
/// An unassigned theme is NewYork.
/// </summary>
public enum enCellTheme{
	NewYork,
	Rome
}
