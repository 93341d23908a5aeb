/// <summary>
/// The star bonus counter of the results panel.
/// </summary>
public class AchieveMentBonus : BonusCounter {

	public bool isActive;

	protected override bool Counting => isActive;
}
