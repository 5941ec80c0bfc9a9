/// <summary>
/// Hard mode button of the difficulty submenu: a click stores difficulty 3 for the current player.
/// </summary>
public class btn_hard_mm_diffclt : btn_mode_mm_diffclt
{
	protected override int DifficultMode { get { return 3; } }
}
