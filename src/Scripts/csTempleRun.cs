using System.Collections.Generic;
using UnityEngine;

// The run: the player runs along a track of cells at a steady speed, collects the coins on them, bashes through heroes,
// and dies at an obstacle unless the swipe it asks for came while in it. Its Update also drives the menus.
public class csTempleRun : MonoBehaviour
{
	public List<stCell> m_cells = new List<stCell>();

	// Metres a second, running and boosting.
	public float RunSpeed = 15f;

	public float BoostSpeed = 45f;

	public float CellLength = 10f;

	// The first metres of a track are plain running.
	public float PlainStart = 50f;

	// Every so many coins the score multiplier rises.
	public int CoinsPerMultiplier = 100;

	// Seconds a resurrection lasts.
	public float ResurrectionLength = 30f;

	// The HUD shows the distance every so many metres.
	private const int BannerDistance = 250;

	private float m_Distance;

	private int m_CellIndex;

	// The swipe that the current cell asks for has come.
	private bool m_Cleared;

	private GamePlayer m_Player;

	private System.Random m_Random = new System.Random();

	private void Start()
	{
		this.m_Player = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
		InputManager.Instance.TouchSwipe += new TouchSwipeEventHandler(this.OnSwipe);
	}

	private void Update()
	{
		MenuSysData.Instance.OnUpdate();
		if (GameData.GameState == GameState.Playing && !GameData.IsPaused)
		{
			this.Advance(Time.deltaTime);
		}
	}

	public void StartNewGame()
	{
		this.RunAgain();
	}

	// A fresh run: its values reset, the quantities from the profile, a new track.
	public void RunAgain()
	{
		GameData.ScoreThisRun = 0f;
		GameData.DistanceThisRun = 0;
		GameData.CoinsCollectedOnRun = 0;
		GameData.CoinHUDString = "0";
		GameData.ScoreCoinMultiplier = 0;
		GameData.MultiplierHeight = 0f;
		GameData.MultiplierGlowTime = 0f;
		GameData.HerosHit = 0;
		GameData.PlayerTimer = 0f;
		GameData.ResurrectionCooldownLeft = 0f;
		GameData.IsResurrectionActive = false;
		GameData.IsSuperResurrectionActive = false;
		GameData.IsBoosting = false;
		GameData.IsSuperBoosting = false;
		GameData.IsPaused = false;
		GameData.HitHighscore = false;
		GameData.IsInTutorial = PlayerData.TotalDistance == 0;
		GameData.DoubleJumpQuantity = PlayerData.DoubleJump;
		GameData.ResurrectionQuantity = PlayerData.Resurrection;
		GameData.SuperResurrectionQuantity = PlayerData.SuperResurrection;
		GameData.BoostQuantity = PlayerData.Boost;
		GameData.SuperBoostQuantity = PlayerData.SuperBoost;
		GameData.DoubleJumpHUDString = GameData.DoubleJumpQuantity.ToString();
		GameData.ResurrectionHUDString = GameData.ResurrectionQuantity.ToString();
		this.m_Distance = 0f;
		this.m_CellIndex = 0;
		this.m_Cleared = false;
		this.m_cells.Clear();
		while (this.m_cells.Count * this.CellLength < this.PlainStart)
		{
			this.m_cells.Add(new stCell { CellType = enCellType.Run, Coins = 5 });
		}
		this.ExtendTrack();
		GameData.PlayerCurrentCell = this.m_cells[0];
		GameData.GameState = GameState.Playing;
		Time.timeScale = 1f;
	}

	public void EndGame()
	{
		this.m_cells.Clear();
		GameData.IsPaused = false;
		GameData.GameState = GameState.MainMenu;
		Time.timeScale = 1f;
	}

	private void ExtendTrack()
	{
		enCellType[] types = (enCellType[])System.Enum.GetValues(typeof(enCellType));
		while (this.m_cells.Count < this.m_CellIndex + 20)
		{
			int pick = this.m_Random.Next(types.Length + 4);
			enCellType type = pick < types.Length ? types[pick] : enCellType.Run;
			this.m_cells.Add(new stCell { CellType = type, Coins = type == enCellType.Run ? 5 : 0 });
		}
	}

	// The swipe a cell asks for, from Cell.cs: jump (up), duck (down), turn (left or right); none for the others.
	public static InputManager.Swipe? NeededSwipe(enCellType type)
	{
		switch (type)
		{
			case enCellType.JumpGap:
			case enCellType.JumpObstacle:
				return InputManager.Swipe.Up;
			case enCellType.DuckObstacle:
				return InputManager.Swipe.Down;
			case enCellType.CornerLeft:
				return InputManager.Swipe.Left;
			case enCellType.CornerRight:
				return InputManager.Swipe.Right;
		}
		return null;
	}

	private void OnSwipe(object sender, InputManager.Swipe swipe)
	{
		if (GameData.GameState == GameState.Playing && !GameData.IsPaused && csTempleRun.NeededSwipe(GameData.PlayerCurrentCell.CellType) == swipe)
		{
			this.m_Cleared = true;
		}
	}

	private void Advance(float deltaTime)
	{
		GameData.PlayerTimer += deltaTime;
		if (GameData.IsResurrectionActive)
		{
			GameData.ResurrectionCooldownLeft -= deltaTime;
			if (GameData.ResurrectionCooldownLeft <= 0f)
			{
				GameData.ResurrectionCooldownLeft = 0f;
				GameData.IsResurrectionActive = false;
			}
		}
		if (Input.GetKeyDown(KeyCode.Space))
		{
			this.UseResurrection();
		}
		float step = (GameData.IsBoosting || GameData.IsSuperBoosting ? this.BoostSpeed : this.RunSpeed) * deltaTime;
		// The HUD's banner shows when the distance is a whole 250 m: a step ends on such a mark rather than pass it.
		int mark = ((int)this.m_Distance / csTempleRun.BannerDistance + 1) * csTempleRun.BannerDistance;
		if (this.m_Distance + step > mark)
		{
			step = mark - this.m_Distance;
		}
		this.m_Distance += step;
		GameData.DistanceThisRun = (int)this.m_Distance;
		GameData.ScoreThisRun += step * (GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier);
		while (this.m_CellIndex < (int)(this.m_Distance / this.CellLength))
		{
			if (!this.LeaveCell(this.m_cells[this.m_CellIndex]))
			{
				return;
			}
			this.m_CellIndex++;
			this.m_Cleared = false;
			this.ExtendTrack();
			this.EnterCell(this.m_cells[this.m_CellIndex]);
		}
	}

	// A resurrection (press space) lasts for 30 seconds.
	private void UseResurrection()
	{
		if (GameData.ResurrectionQuantity <= 0 || GameData.IsResurrectionActive || GameData.IsSuperResurrectionActive)
		{
			return;
		}
		GameData.ResurrectionQuantity--;
		PlayerData.Resurrection = GameData.ResurrectionQuantity;
		GameData.ResurrectionHUDString = GameData.ResurrectionQuantity.ToString();
		GameData.IsResurrectionActive = true;
		GameData.ResurrectionCooldownLeft = this.ResurrectionLength;
	}

	// False when the cell killed the player: its obstacle met without its swipe, not boosting and not resurrected.
	private bool LeaveCell(stCell cell)
	{
		InputManager.Swipe? needed = csTempleRun.NeededSwipe(cell.CellType);
		if (needed == null || this.m_Cleared || GameData.IsBoosting || GameData.IsSuperBoosting || GameData.IsResurrectionActive)
		{
			return true;
		}
		if (GameData.IsSuperResurrectionActive)
		{
			GameData.IsSuperResurrectionActive = false;
			return true;
		}
		this.m_Player.KillPlayer(cell.CellType.ToString());
		return false;
	}

	private void EnterCell(stCell cell)
	{
		GameData.PlayerCurrentCell = cell;
		if (cell.CellType == enCellType.HeroBash)
		{
			GameData.HerosHit++;
		}
		if (cell.Coins == 0)
		{
			return;
		}
		GameData.CoinsCollectedOnRun += cell.Coins;
		GameData.CoinHUDString = Utility.NumberWithCommas(GameData.CoinsCollectedOnRun);
		int multiplier = GameData.CoinsCollectedOnRun / this.CoinsPerMultiplier;
		if (multiplier > GameData.ScoreCoinMultiplier)
		{
			GameData.ScoreCoinMultiplier = multiplier;
			GameData.MultiplierGlowTime = 1f;
		}
		GameData.MultiplierHeight = (float)(GameData.CoinsCollectedOnRun % this.CoinsPerMultiplier) / this.CoinsPerMultiplier;
	}
}
