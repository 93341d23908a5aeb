/// <summary>
/// The total bonus counter of the results panel.
/// </summary>
public class TotalBonus : BonusCounter {

	public bool isActiveA;

	protected override bool Counting => isActiveA;
}
