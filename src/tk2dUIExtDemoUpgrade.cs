using UnityEngine;

// A store upgrade panel: the menu and the store find it by name and set its level, then show its
// cost, the cost it lacks coins for, "maxed" or "locked".
public class tk2dUIExtDemoUpgrade : MonoBehaviour
{
	public int[] costs;
	public int level;
	public tk2dUIExtIndicator levelIndicator;
	public GameObject labelMaxed;
	public GameObject labelLocked;
	public tk2dUIExtStatusBar labelCost;
	public tk2dTextMesh labelNoCoin;
	
	public tk2dTextMesh totalMagnetCount;
	public tk2dTextMesh totalShieldCount;
	public tk2dTextMesh totalBombCount;
	public tk2dTextMesh totalHealthCount;
	public tk2dTextMesh totalSlowTimeCount;
	public tk2dTextMesh totalTurboCount;
	public tk2dTextMesh totalRocketCount;
}
