// names of the game's scenes that ManagerGlobaLFunc compares against
public enum enumerator_scene
{
	persist,
	main_menu,
	map,
	minigame_menu
};
