/*
 * Static fields holding Player1's whole state, shared across scenes and saved or loaded by Helper.
 * The three land lists stay null until Reset or Helper.GetValues assigns them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player1 : MonoBehaviour
{
	/// <summary>
	/// P1 esas değerleri
	/// </summary>
	public static int Money;
	public static int Food;
	public static int Soldier;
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
	public static List<int> SLandsNumbers;
	public static List<int> VLandsNumbers;
	public static List<int> LandsNumbers;
	public static string R = string.Empty;
}
