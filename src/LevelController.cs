public class LevelController
{
	// Levels count from 1.
	public static int SelectedLevel = 1;
}
