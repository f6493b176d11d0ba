// One cell of the track: what the player meets there, the coins on it, and the power-up it carries (none in this build).
public class stCell
{
	public enCellType CellType;

	public stPowerUp PowerUp;

	public int Coins;
}
