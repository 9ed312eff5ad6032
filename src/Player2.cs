/*
 * Static state for Player2, mirroring Player1 plus isAI and two extra soldier counts. The land
 * lists stay null until Reset or Helper.GetValues assigns them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player2 : MonoBehaviour
{
	/// <summary>
	/// Persisted separately through Helper.setAI and getAI. NationChoose reads it to skip the
	/// second nation pick.
	/// </summary>
	public static bool isAI;
	/// <summary>
	/// P2 esas değerleri
	/// </summary>
	public static int Money;
	public static int Food;
	public static int Soldier;
	public static int AttackingSoldiers;
	public static int DefendingSoldiers;
	public static int Farms;
	public static int CaravanSerais;
	public static int FarmLands;
	public static int MoneyLands;
	public static int Lands;
	public static int AD;
	public static int DD;
	public static int FG;
	public static int GG;
	public static int BC;
	public static int Unrest;
	public static int TC;
	public static List<int> LandsNumbers;
	public static List<int> SLandsNumbers;
	public static List<int> VLandsNumbers;
	public static string R = string.Empty;
}
