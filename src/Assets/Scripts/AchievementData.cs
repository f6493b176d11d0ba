/// <summary>
/// Holds the fixed table of achievements, each with its save key, text, Stat and goal.
/// LoadAchievements reads every saved progress into the table. At a run's end, UpdateRunGoals
/// matches each Stat to that run's value or to a saved total, and raises progress only when the new
/// value is higher. Raising progress goes through the Achievement setter, which saves it and shows
/// the popup when the goal is first crossed.
/// </summary>
public static class AchievementData
{
	// MenuSys sets 14, 25, 26, 29 and 30; a run's end sets those with a Stat.
	public static Achievement[] Achievements = new Achievement[]
	{
		new Achievement("Achievement0", "Jogger", "Run 500m in one run.", "Distance", 500),
		new Achievement("Achievement1", "Runner", "Run 1,000m in one run.", "Distance", 1000),
		new Achievement("Achievement2", "Sprinter", "Run 2,500m in one run.", "Distance", 2500),
		new Achievement("Achievement3", "Marathon", "Run 5,000m in one run.", "Distance", 5000),
		new Achievement("Achievement4", "Pocket Money", "Collect 100 coins in one run.", "Coins", 100),
		new Achievement("Achievement5", "Coin Purse", "Collect 250 coins in one run.", "Coins", 250),
		new Achievement("Achievement6", "Treasure Chest", "Collect 500 coins in one run.", "Coins", 500),
		new Achievement("Achievement7", "Hoarder", "Collect 1,000 coins in one run.", "Coins", 1000),
		new Achievement("Achievement8", "Rookie", "Score 10,000 in one run.", "Score", 10000),
		new Achievement("Achievement9", "Raider", "Score 50,000 in one run.", "Score", 50000),
		new Achievement("Achievement10", "Warrior", "Score 100,000 in one run.", "Score", 100000),
		new Achievement("Achievement11", "Chieftain", "Score 250,000 in one run.", "Score", 250000),
		new Achievement("Achievement12", "Hero Basher", "Bash 5 heroes in one run.", "Heroes", 5),
		new Achievement("Achievement13", "Hero Smasher", "Bash 10 heroes in one run.", "Heroes", 10),
		new Achievement("Achievement14", "Upgraded", "Upgrade every power-up once.", string.Empty, 1),
		new Achievement("Achievement15", "Hero Crusher", "Bash 25 heroes in one run.", "Heroes", 25),
		new Achievement("Achievement16", "Saver", "Collect 5,000 coins in all.", "TotalCoins", 5000),
		new Achievement("Achievement17", "Banker", "Collect 25,000 coins in all.", "TotalCoins", 25000),
		new Achievement("Achievement18", "Tycoon", "Collect 100,000 coins in all.", "TotalCoins", 100000),
		new Achievement("Achievement19", "Traveller", "Run 10,000m in all.", "TotalDistance", 10000),
		new Achievement("Achievement20", "Explorer", "Run 50,000m in all.", "TotalDistance", 50000),
		new Achievement("Achievement21", "Voyager", "Run 100,000m in all.", "TotalDistance", 100000),
		new Achievement("Achievement22", "Unstoppable", "Run 10,000m in one run.", "Distance", 10000),
		new Achievement("Achievement23", "Legend", "Score 500,000 in one run.", "Score", 500000),
		new Achievement("Achievement24", "Dragon's Hoard", "Collect 2,500 coins in one run.", "Coins", 2500),
		new Achievement("Achievement25", "Maxed Out", "Upgrade every power-up to level 5.", string.Empty, 1),
		new Achievement("Achievement26", "New Look", "Unlock a character.", string.Empty, 1),
		new Achievement("Achievement27", "Midas", "Collect 500,000 coins in all.", "TotalCoins", 500000),
		new Achievement("Achievement28", "World Runner", "Run 500,000m in all.", "TotalDistance", 500000),
		new Achievement("Achievement29", "Dress Up", "Unlock two characters.", string.Empty, 1),
		new Achievement("Achievement30", "Clan", "Unlock four characters.", string.Empty, 1)
	};

	/// <summary>
	/// Call this before any progress is raised: the setter compares with the value in memory, so an
	/// unloaded achievement counts as 0, is saved over and can show its popup again.
	/// </summary>
	public static void LoadAchievements()
	{
		foreach (Achievement achievement in AchievementData.Achievements)
		{
			achievement.Load();
		}
	}

	// A run has ended: each run goal keeps the best value its Stat has reached.
	public static void UpdateRunGoals(int distance, int coins, int score, int heroes)
	{
		foreach (Achievement achievement in AchievementData.Achievements)
		{
			// An empty or unknown Stat keeps -1, which fails the test below for any progress of 0
			// or more.
			int value = -1;
			switch (achievement.Stat)
			{
				case "Distance":
					value = distance;
					break;
				case "Coins":
					value = coins;
					break;
				case "Score":
					value = score;
					break;
				case "Heroes":
					value = heroes;
					break;
				case "TotalCoins":
					// The totals come from the saved profile, so this run counts toward them only
					// if it was added before this call.
					value = PlayerData.TotalCoins;
					break;
				case "TotalDistance":
					value = PlayerData.TotalDistance;
					break;
			}
			// Keeps the best value: Jogger at 320 with a 610 m run becomes 610 and crosses 500,
			// which shows the popup; a later 400 m run leaves it at 610.
			if (value > achievement.Progress)
			{
				achievement.Progress = value;
			}
		}
	}
}
