/// <summary>
/// The life bonus counter of the results panel.
/// </summary>
public class LevelCompleteBonus : BonusCounter {

	public bool isActive;

	protected override bool Counting => isActive;
}
