/*
 * Holds the current score and gem count as static values that survive scene loads, plus a points
 * unit fixed at 10 that only a getter exposes.
 */
using UnityEngine;

public static class ScoreManager
{
	static int score;
	static int onePoint=10;
	public static int Score
	{
		set{ score=value;}
		get{ return score;}
	}
	public static int OnePoint
	{
		get{ return onePoint;}
	}
	static int gems;
	public static int Gems
	{
		set { gems=value;}
		get { return gems;}
	}
}
