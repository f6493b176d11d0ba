using UnityEngine;

// One achievement: its progress is saved as it is set, and the popup shows when it first reaches its goal.
public class Achievement
{
	public string Title;

	public string Description;

	public int Goal;

	// What a run's end measures for it ("Distance", "Coins", "Score", "Heroes", "TotalCoins", "TotalDistance"); empty when the menus set it.
	public string Stat;

	private string m_Key;

	private int m_Progress;

	public Achievement(string key, string title, string description, string stat, int goal)
	{
		this.m_Key = key;
		this.Title = title;
		this.Description = description;
		this.Stat = stat;
		this.Goal = goal;
	}

	public int Progress
	{
		get
		{
			return this.m_Progress;
		}
		set
		{
			bool reached = this.m_Progress < this.Goal && value >= this.Goal;
			this.m_Progress = value;
			PlayerPrefs.SetInt(this.m_Key, value);
			if (reached && MenuSysData.Instance != null)
			{
				MenuSysData.Instance.StartCoroutine(MenuSysData.Instance.ShowAchievement());
			}
		}
	}

	public void Load()
	{
		this.m_Progress = PlayerPrefs.GetInt(this.m_Key, 0);
	}
}
