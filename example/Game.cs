// Plays Unity's part for the game's scripts on the stand-in engine: builds each scene's objects and
// wires them as the Inspector would, calls Start, FixedUpdate, Update and OnTriggerEnter by name,
// hands over the typed touches and tilt, stands in for the physics engine's car speed and wheel
// rpm, loads the scene that Application.LoadLevel asks for and prints what is on the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Game
{
	/// <summary>
	/// Build order: an index here is what Load, Application.loadedLevel and LoadLevel use, so
	/// Track1 is 3 and Garage 15.
	/// </summary>
	public static readonly string[] Levels = { "MENU1", "Maps", "PaintShop", "Track1", "Track2", "Track3", "Track4", "Gym1", "Gym2", "Gym3", "Night1", "Night2", "Night3", "Night4", "Night5", "Garage" };

	/// <summary>
	/// Name matches all four channels exactly, so a gray with alpha 0.5 is not found here.
	/// </summary>
	private static readonly (Color color, string name)[] ColorNames = { (Color.white, "white"), (Color.gray, "gray"), (Color.green, "green"), (Color.red, "red"), (Color.black, "black") };

	private readonly TextWriter output;
	private Material body;
	private WRX car;
	/// <summary>
	/// Speed and rpm are kept from the last car command and pushed into the car on every frame
	/// until the next one.
	/// </summary>
	private float speed;
	private float rpm;
	/// <summary>
	/// Set by the finish command and cleared after one frame, so OnTriggerEnter is sent once.
	/// </summary>
	private bool finish;
	private string screen;

	public Game(TextWriter output)
	{
		this.output = output;
		// GUI elements turn viewport positions into pixels with this size, so x 0.5 is 400 px and
		// y 0.5 is 240 px.
		Screen.SetResolution(800, 480, true);
		Application.levels = Levels;
	}

	public void Load(int index)
	{
		// Every GameObject gets a Transform in its constructor, so this clears the whole scene.
		foreach (var transform in Object.FindObjectsOfType<Transform>()) Object.Destroy(transform.gameObject);
		Application.loadedLevel = index;
		// Clears the pending request, so the frame that asked for this load does not repeat it.
		Application.levelToLoad = -1;
		body = null;
		car = null;
		screen = null;
		// Indices other than 0, 1, 2 and 15 all build the same track scene.
		if (index == 0) BuildMenu();
		else if (index == 1) BuildMaps();
		else if (index == 2) BuildPaintShop();
		else if (index == 15) BuildGarage();
		else BuildTrack();
		output.WriteLine("== " + Levels[index]);
		// Send works on a snapshot, so objects that a Start creates miss this message.
		Send("Start");
	}

	// A line of input: touches for one frame, an empty line for a frame with none, or a command.
	public void Run(string line)
	{
		// Touches come as triples of phase, x and y: "Began 270 230" is one touch; a trailing word
		// or two is dropped. tilt and car change state without running a frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) Frame();
		else if (words[0] == "wait") for (var i = int.Parse(words[1]); i > 0; i--) Frame();
		else if (words[0] == "tilt") Input.acceleration.x = Number(words[1]);
		else if (words[0] == "car")
		{
			speed = Number(words[1]);
			rpm = Number(words[2]);
		}
		else if (words[0] == "finish")
		{
			finish = true;
			Frame();
		}
		else Frame(Enumerable.Range(0, words.Length / 3).Select(i => new Touch { phase = Enum.Parse<TouchPhase>(words[3 * i]), position = new Vector2(Number(words[3 * i + 1]), Number(words[3 * i + 2])) }).ToArray());
	}

	public void Frame(params Touch[] touches)
	{
		Input.touches = touches;
		if (car != null)
		{
			// Gives the car the physics engine's part: it moves along its facing, so yaw 90 and
			// speed 5 give (5, 0, 0).
			car.rigidbody.velocity = car.transform.forward * speed;
			foreach (var wheel in Object.FindObjectsOfType<WheelCollider>()) wheel.rpm = rpm;
		}
		// Scripts see this frame's velocity and rpm in FixedUpdate, the trigger follows it, and
		// Update sees what both did.
		Send("FixedUpdate");
		// The plain Collider on the car object; the wheel colliders sit on objects of their own.
		if (finish && car != null) Send("OnTriggerEnter", car.gameObject.GetComponent<Collider>());
		finish = false;
		Send("Update");
		// Printing comes before the pending load, so the old scene's last screen appears before
		// the "==" line.
		Print();
		if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
	}

	public static void Send(string message, params object[] arguments)
	{
		foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
		{
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
		}
	}

	private void Print()
	{
		// GUI texts show only while their position lies within 0..1 on both axes and their alpha
		// is above 0.
		var texts = Object.FindObjectsOfType<GUIText>().Where(t => Inside(t.transform.position.x) && Inside(t.transform.position.y) && t.color.a > 0).Select(t => t.text + " " + Name(t.color));
		var meshes = Object.FindObjectsOfType<TextMesh>().Select(t => t.text + " " + Name(t.color));
		var lines = Object.FindObjectsOfType<LineRenderer>().Select(l => "line" + string.Concat(Enumerable.Range(0, l.positionCount).Select(i => " " + Format(l.GetPosition(i).y))));
		var now = string.Join(Environment.NewLine, texts.Concat(meshes).Concat(lines));
		if (body != null) now += Environment.NewLine + "body " + Format(body.color.r) + " " + Format(body.color.g) + " " + Format(body.color.b);
		if (car != null) now += Environment.NewLine + "car steer " + Format(car.FL.steerAngle) + " motor " + Format(car.RL.motorTorque) + " brake " + Format(car.RL.brakeTorque) + " " + Format(car.FL.brakeTorque);
		// Unchanged screens print nothing, so a run of identical frames gives one block.
		if (now == screen) return;
		output.WriteLine(now);
		output.WriteLine();
		screen = now;
	}

	private static bool Inside(float viewport) => viewport >= 0 && viewport <= 1;

	/// <summary>
	/// With no match, the default tuple's name is null and the colour is spelt out as rgba.
	/// </summary>
	private static string Name(Color color) => ColorNames.FirstOrDefault(c => c.color.Equals(color)).name ?? "rgba " + Format(color.r) + " " + Format(color.g) + " " + Format(color.b) + " " + Format(color.a);

	/// <summary>
	/// At most three decimals with a point: 0.0994 gives 0.099 and 2.0 gives 2.
	/// </summary>
	private static string Format(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);

	private static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	private void BuildMenu()
	{
		var menu = Add<Menu>();
		Wire(menu, 450, 40);
		menu.StabSlider.pixelInset = new Rect(0, 0, 30, 50);
		// One material is both the script's BodyColor and Print's body, so the painted colour
		// shows on screen.
		menu.BodyColor = body = new Material();
		menu.CamCentre = new GameObject().transform;
	}

	private void BuildMaps()
	{
		Wire(Add<MAPS>(), 160, 50);
	}

	private void BuildPaintShop()
	{
		var paint = Add<PaintShop>();
		Wire(paint, 40, 300);
		paint.Paint.pixelInset = new Rect(0, 0, 576, 40);
		paint.Slider.pixelInset = new Rect(0, 0, 60, 60);
		paint.Cheat1.pixelInset = new Rect(0, 0, 50, 50);
		paint.ValueSlider.pixelInset = new Rect(0, 0, 64, 50);
		paint.SaturationSlider.pixelInset = new Rect(0, 0, 64, 50);
		paint.BodyColor = body = new Material();
	}

	private void BuildTrack()
	{
		// Scripts and tests find the car by this tag; rigidbody and audio look only on this
		// object, so those components must sit here.
		var carObject = new GameObject { tag = "Car" };
		carObject.AddComponent<Rigidbody>();
		carObject.AddComponent<AudioSource>();
		carObject.AddComponent<Collider>();
		car = carObject.AddComponent<WRX>();
		Wire(car, 120, 120);
		car.HandBrake.transform.position = new Vector3(1, 0.35f, 0);
		car.FL = Wheel(-0.8f, 1.3f);
		car.FR = Wheel(0.8f, 1.3f);
		car.RL = Wheel(-0.8f, -1.3f);
		car.RR = Wheel(0.8f, -1.3f);
		car.FLTrans = new GameObject().transform;
		car.FRTrans = new GameObject().transform;
		car.RLTrans = new GameObject().transform;
		car.RRTrans = new GameObject().transform;
		var centre = new GameObject { tag = "Centre" };
		car.CarCentre = centre.transform;
		car.BOV = Add<AudioSource>();
		car.AutoAngleTrans = new GameObject().transform;
		var follower = Add<AutoSteering>();
		follower.transform.position = new Vector3(0, 0, -5);
		follower.AutoAngle = car.AutoAngleTrans;
		Add<Shadow1>();
		var camera = Add<Camera1>();
		camera.gameObject.AddComponent<FollowTransform>().targetTransform = centre.transform;
		Add<DestroyTimerScript>();
		// Wired at 0 x 0 px; HitTest cannot hit an empty rect until the script gives it a size.
		Wire(Add<Finish1>(), 0, 0);
	}

	private void BuildGarage()
	{
		Wire(Add<Garage>(), 120, 90);
		var dyno = Add<Dyno1>();
		// Ten points each, all (0,0,0) until set, so an unset point prints 0.
		dyno.TorqueLine = Line();
		dyno.PowerLine = Line();
		dyno.HP = Add<TextMesh>();
	}

	/// <summary>
	/// Each component gets its own object, so only components added to one GameObject, such as the
	/// camera's FollowTransform, share a transform.
	/// </summary>
	private static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	// Fills a script's GUIText fields with labels named after them (less any "Text") and its GUITexture fields with
	// buttons of one size.
	private static void Wire(MonoBehaviour script, float width, float height)
	{
		// GetFields with no flags returns public fields only, so non-public GUI fields stay null.
		foreach (var field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(GUIText))
			{
				var text = Add<GUIText>();
				// New labels sit at (0,0,0), inside the viewport, in white, so they print unless
				// the script moves, hides or recolours them.
				text.text = field.Name.Replace("Text", "").ToUpperInvariant();
				field.SetValue(script, text);
			}
			if (field.FieldType == typeof(GUITexture))
			{
				var button = Add<GUITexture>();
				button.pixelInset = new Rect(0, 0, width, height);
				field.SetValue(script, button);
			}
		}
	}

	private static WheelCollider Wheel(float x, float z)
	{
		var wheel = Add<WheelCollider>();
		wheel.transform.position = new Vector3(x, 0.5f, z);
		wheel.suspensionDistance = 0.2f;
		wheel.radius = 0.35f;
		return wheel;
	}

	private static LineRenderer Line()
	{
		var line = Add<LineRenderer>();
		line.positionCount = 10;
		return line;
	}
}
