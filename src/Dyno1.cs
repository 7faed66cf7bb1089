/*
 * Draws a dyno chart from a saved nine-point torque table. On start it seeds default values once.
 * Then every physics step it rereads the table and the "Torque" and "Upgrade" keys, updates the
 * horsepower label and places points 1–9 on the torque and power lines. The table lives in
 * PlayerPrefs, so values written there while the scene runs appear on the next step without any
 * call into this class.
 */
using System;
using UnityEngine;

[Serializable]
public class Dyno1 : MonoBehaviour
{
	public LineRenderer TorqueLine;

	public LineRenderer PowerLine;

	public TextMesh HP;

	private float Torque;

	private float Rpm1000;

	private float Rpm2000;

	private float Rpm3000;

	private float Rpm4000;

	private float Rpm5000;

	private float Rpm6000;

	private float Rpm7000;

	private float Rpm8000;

	private float Rpm9000;

	public virtual void Start()
	{
		// A "NewGameDyno" of 0 (also the value when the key is missing) seeds the default torque
		// table once and marks the save so it is not reseeded. The mark is this table's own, apart
		// from Menu's "NewGame", so each seeds its defaults whichever scene runs first.
		if (PlayerPrefs.GetInt("NewGameDyno") == 0)
		{
			PlayerPrefs.SetInt("rpm1000", 100);
			PlayerPrefs.SetInt("rpm2000", 100);
			PlayerPrefs.SetInt("rpm3000", 200);
			PlayerPrefs.SetInt("rpm4000", 250);
			PlayerPrefs.SetInt("rpm5000", 300);
			PlayerPrefs.SetInt("rpm6000", 320);
			PlayerPrefs.SetInt("rpm7000", 300);
			PlayerPrefs.SetInt("rpm8000", 280);
			PlayerPrefs.SetInt("rpm9000", 200);
			PlayerPrefs.SetInt("NewGameDyno", 1);
		}
		Rpm1000 = PlayerPrefs.GetInt("rpm1000");
		Rpm2000 = PlayerPrefs.GetInt("rpm2000");
		Rpm3000 = PlayerPrefs.GetInt("rpm3000");
		Rpm4000 = PlayerPrefs.GetInt("rpm4000");
		Rpm5000 = PlayerPrefs.GetInt("rpm5000");
		Rpm6000 = PlayerPrefs.GetInt("rpm6000");
		Rpm7000 = PlayerPrefs.GetInt("rpm7000");
		Rpm8000 = PlayerPrefs.GetInt("rpm8000");
		Rpm9000 = PlayerPrefs.GetInt("rpm9000");
		// The displayed output is a base of 300 plus the saved "Torque" bonus; a missing key reads
		// as 0, giving 300.
		Torque = 300 + PlayerPrefs.GetInt("Torque");
	}

	public virtual void FixedUpdate()
	{
		Rpm1000 = PlayerPrefs.GetInt("rpm1000");
		Rpm2000 = PlayerPrefs.GetInt("rpm2000");
		Rpm3000 = PlayerPrefs.GetInt("rpm3000");
		Rpm4000 = PlayerPrefs.GetInt("rpm4000");
		Rpm5000 = PlayerPrefs.GetInt("rpm5000");
		Rpm6000 = PlayerPrefs.GetInt("rpm6000");
		Rpm7000 = PlayerPrefs.GetInt("rpm7000");
		Rpm8000 = PlayerPrefs.GetInt("rpm8000");
		Rpm9000 = PlayerPrefs.GetInt("rpm9000");
		Torque = 300 + PlayerPrefs.GetInt("Torque");
		// The label turns green and shows the upgrade count when "Upgrade" is positive; e.g.
		// Torque 20 and Upgrade 2 show "320 hp +2".
		if (PlayerPrefs.GetInt("Upgrade") > 0)
		{
			HP.color = Color.green;
			HP.text = $"{300 + PlayerPrefs.GetInt("Torque")} hp +{PlayerPrefs.GetInt("Upgrade")}";
		}
		else
		{
			HP.color = Color.white;
			HP.text = $"{300 + PlayerPrefs.GetInt("Torque")} hp";
		}
		// Point height is Torque / (3200 - tableValue * 1.8), so a larger table value gives a
		// higher point: with Torque 300 and the default 320 at 6000, 300 / (3200 - 576) ≈ 0.114.
		// Index 0 is never set here, so the first vertex keeps whatever position it already has.
		TorqueLine.SetPosition(1, new Vector3(-0.21f, Torque / (3200 - Rpm1000 * 1.8f), 0.07f));
		TorqueLine.SetPosition(2, new Vector3(-0.4f, Torque / (3200 - Rpm2000 * 1.8f), 0.09f));
		TorqueLine.SetPosition(3, new Vector3(-0.56f, Torque / (3200 - Rpm3000 * 1.8f), 0.11f));
		TorqueLine.SetPosition(4, new Vector3(-0.75f, Torque / (3200 - Rpm4000 * 1.8f), 0.13f));
		TorqueLine.SetPosition(5, new Vector3(-0.9f, Torque / (3200 - Rpm5000 * 1.8f), 0.15f));
		TorqueLine.SetPosition(6, new Vector3(-1.06f, Torque / (3200 - Rpm6000 * 1.8f), 0.17f));
		TorqueLine.SetPosition(7, new Vector3(-1.23f, Torque / (3200 - Rpm7000 * 1.8f), 0.19f));
		TorqueLine.SetPosition(8, new Vector3(-1.43f, Torque / (3200 - Rpm8000 * 1.8f), 0.21f));
		TorqueLine.SetPosition(9, new Vector3(-1.59f, Torque / (3200 - Rpm9000 * 1.8f), 0.23f));
		// Power points use factor 1.9 and a further division by 1.2, so they sit below the torque
		// points: with Torque 300 and the default 320, 300 / (3200 - 608) / 1.2 ≈ 0.0965.
		PowerLine.SetPosition(1, new Vector3(-0.21f, Torque / (3200 - Rpm1000 * 1.9f) / 1.2f, 0.07f));
		PowerLine.SetPosition(2, new Vector3(-0.4f, Torque / (3200 - Rpm2000 * 1.9f) / 1.2f, 0.09f));
		PowerLine.SetPosition(3, new Vector3(-0.56f, Torque / (3200 - Rpm3000 * 1.9f) / 1.2f, 0.11f));
		PowerLine.SetPosition(4, new Vector3(-0.75f, Torque / (3200 - Rpm4000 * 1.9f) / 1.2f, 0.13f));
		PowerLine.SetPosition(5, new Vector3(-0.9f, Torque / (3200 - Rpm5000 * 1.9f) / 1.2f, 0.15f));
		PowerLine.SetPosition(6, new Vector3(-1.06f, Torque / (3200 - Rpm6000 * 1.9f) / 1.2f, 0.17f));
		PowerLine.SetPosition(7, new Vector3(-1.23f, Torque / (3200 - Rpm7000 * 1.9f) / 1.2f, 0.19f));
		PowerLine.SetPosition(8, new Vector3(-1.43f, Torque / (3200 - Rpm8000 * 1.9f) / 1.2f, 0.21f));
		PowerLine.SetPosition(9, new Vector3(-1.59f, Torque / (3200 - Rpm9000 * 1.9f) / 1.2f, 0.23f));
	}

	public virtual void Main()
	{
	}
}
