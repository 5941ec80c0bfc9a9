// names of the interface objects that ManagerGlobaLFunc looks up
public enum enumerator_gui
{
	inventory_bg_left
};
