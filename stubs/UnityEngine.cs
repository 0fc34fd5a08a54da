// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.SocialPlatforms):
// only what the game's scripts and the host call. Unity's frame loop is kept plainly (Loop.PlayFrame);
// there is no physics and no rendering: the host delivers contacts with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			return (original as GameObject).Copy(position, rotation) as T;
		}

		public static void Destroy(GameObject obj){
			Loop.Remove(obj);
		}

		public static T FindObjectOfType<T>() where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return Loop.Live().SelectMany(go => go.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool awake, inScene;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name, params Type[] components) : this(name, true, components) {
		}

		GameObject(string name, bool inScene, Type[] components){
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (var type in components)
				AddComponent(type);
			if (inScene)
				Loop.Add(this);
		}

		/// <summary>
		/// The host's part: a prefab is built like any object but kept out of the scene, for Instantiate to copy.
		/// </summary>
		public static GameObject Prefab(string name, params Type[] components){
			return new GameObject(name, false, components);
		}

		public static GameObject Find(string name){
			return Loop.Live().FirstOrDefault(go => go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return Loop.Live().Where(go => go.CompareTag(tag)).ToArray();
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive(bool value){
			if (active == value)
				return;
			active = value;
			if (!value)
				Loop.StopCoroutines(this);
			else if (inScene)
				Loop.Wake(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type){
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Looks at the object itself, where Unity looks first: the scenes here build no children.
		/// </summary>
		public T GetComponentInChildren<T>(){
			return GetComponent<T>();
		}

		public bool CompareTag(string tag){
			return this.tag == tag;
		}

		public void SendMessage(string methodName, object value){
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
				behaviour.Send(methodName, value);
		}

		internal GameObject Copy(Vector3 position, Quaternion rotation){
			var copy = new GameObject(name + "(Clone)", false, new Type[0]);
			copy.tag = tag;
			copy.layer = layer;
			copy.active = active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in components.Skip(1)) {
				var clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			Loop.Add(copy);
			if (active)
				Loop.Wake(copy);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>(){
			return gameObject.GetComponentInChildren<T>();
		}

		internal Component Clone(){
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine){
			Loop.Start(this, routine);
		}

		public static void print(object message){
			Console.WriteLine(message);
		}

		/// <summary>
		/// Calls one of the script's messages (Awake, Start, Update, OnTriggerEnter2D...) when it has it.
		/// </summary>
		internal void Send(string methodName, object value){
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	/// <summary>
	/// The frame loop, with Unity's rules: Awake and OnEnable when an object is first active, Start before a
	/// component's first frame, then each frame FixedUpdate, Update and the coroutines that are due.
	/// </summary>
	public static class Loop {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float resumeAt;
		}

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static List<Action> later = new List<Action>();
		static int frame;

		/// <summary>
		/// The host's part: plays one frame of the given length, in scaled time.
		/// </summary>
		public static void PlayFrame(float seconds){
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var due = later;
			later = new List<Action>();
			foreach (var action in due)
				action();
			foreach (var go in Live())
				if (!go.awake)
					Wake(go);
			foreach (var behaviour in Behaviours())
				if (!behaviour.started && IsLive(behaviour.gameObject)) {
					behaviour.started = true;
					behaviour.Send("Start", null);
				}
			Send("FixedUpdate");
			Send("Update");
			// A routine is due at its time, allowing for the rounding of summed frame lengths.
			foreach (var routine in routines.ToArray())
				if (routines.Contains(routine) && frame > routine.frame && Time.time + 0.0001f >= routine.resumeAt)
					Step(routine);
		}

		/// <summary>
		/// Runs an action at the start of the next frame: what the ad service does in the background.
		/// </summary>
		internal static void Later(Action action){
			later.Add(action);
		}

		internal static IEnumerable<GameObject> Live(){
			return scene.Where(IsLive).ToArray();
		}

		static bool IsLive(GameObject go){
			return go.inScene && go.activeSelf;
		}

		static MonoBehaviour[] Behaviours(){
			return Live().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static void Send(string methodName){
			foreach (var behaviour in Behaviours())
				if (IsLive(behaviour.gameObject))
					behaviour.Send(methodName, null);
		}

		internal static void Add(GameObject go){
			go.inScene = true;
			scene.Add(go);
		}

		internal static void Wake(GameObject go){
			var behaviours = go.components.OfType<MonoBehaviour>().ToArray();
			if (!go.awake) {
				go.awake = true;
				foreach (var behaviour in behaviours)
					behaviour.Send("Awake", null);
			}
			foreach (var behaviour in behaviours)
				behaviour.Send("OnEnable", null);
		}

		internal static void Remove(GameObject go){
			if (!go.inScene)
				return;
			go.inScene = false;
			scene.Remove(go);
			StopCoroutines(go);
			if (go.awake)
				go.SendMessage("OnDestroy", null);
		}

		internal static void Clear(){
			foreach (var go in scene.ToArray())
				Remove(go);
		}

		internal static void Start(MonoBehaviour owner, IEnumerator steps){
			var routine = new Routine { owner = owner, steps = steps, frame = frame };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine){
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			var wait = routine.steps.Current as WaitForSeconds;
			routine.frame = frame;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static void StopCoroutines(GameObject go){
			routines.RemoveAll(routine => routine.owner.gameObject == go);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The max is left out.
		/// </summary>
		public static int Range(int min, int max){
			return max <= min ? min : random.Next(min, max);
		}

		public static float Range(float min, float max){
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>
	/// A rotation, kept as its Euler angles.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static readonly Quaternion identity = new Quaternion();

		public static Quaternion Euler(float x, float y, float z){
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public enum ForceMode2D {
		Force,
		Impulse
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;

		public void AddForce(Vector2 force, ForceMode2D mode){
			velocity = new Vector2(velocity.x + Change(force.x, mode), velocity.y + Change(force.y, mode));
		}

		public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force){
			angularVelocity += Change(torque, mode);
		}

		/// <summary>
		/// An impulse changes the speed at once; a force acts over the frame. The mass is 1.
		/// </summary>
		float Change(float amount, ForceMode2D mode){
			return mode == ForceMode2D.Impulse ? amount : amount * Time.deltaTime;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetInteger(string name, int value){
			parameters[name] = value;
		}

		public void SetFloat(string name, float value){
			parameters[name] = value;
		}

		public void SetBool(string name, bool value){
			parameters[name] = value;
		}

		public int GetInteger(string name){
			return Get<int>(name);
		}

		public float GetFloat(string name){
			return Get<float>(name);
		}

		public bool GetBool(string name){
			return Get<bool>(name);
		}

		T Get<T>(string name){
			object value;
			return parameters.TryGetValue(name, out value) ? (T)value : default(T);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool mute;
		/// <summary>
		/// What the source has played, for the host to read.
		/// </summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip){
			played.Add(clip);
		}
	}

	public class Sprite : Object {
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public static class LayerMask {
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

		/// <summary>
		/// Each layer name gets its own number, from the first user layer (8) on.
		/// </summary>
		public static int NameToLayer(string layerName){
			int layer;
			if (!layers.TryGetValue(layerName, out layer))
				layers[layerName] = layer = 8 + layers.Count;
			return layer;
		}
	}

	/// <summary>
	/// Saved values, kept in a plain file beside the program, so that they last from one start to the next.
	/// </summary>
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, object> values = Read();

		public static int GetInt(string key, int defaultValue = 0){
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0){
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = ""){
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value){
			Set(key, value);
		}

		public static void SetFloat(string key, float value){
			Set(key, value);
		}

		public static void SetString(string key, string value){
			Set(key, value);
		}

		public static void DeleteAll(){
			values.Clear();
			Write();
		}

		static T Get<T>(string key, T defaultValue){
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		static void Set(string key, object value){
			values[key] = value;
			Write();
		}

		// A line a value: its key, its kind (i, f or s) and the value, apart by tabs.
		static Dictionary<string, object> Read(){
			var read = new Dictionary<string, object>();
			if (File.Exists(file))
				foreach (var line in File.ReadAllLines(file)) {
					var parts = line.Split('\t');
					read[parts[0]] = parts[1] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
						: parts[1] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
				}
			return read;
		}

		static void Write(){
			File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + (pair.Value is int ? "i" : pair.Value is float ? "f" : "s")
				+ "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Application {
		public static void OpenURL(string url){
			Console.WriteLine("Opens " + url);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	/// <summary>
	/// Forwards to the active social platform.
	/// </summary>
	public static class Social {
		public static ISocialPlatform Active;

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback){
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback){
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ShowAchievementsUI(){
			Active.ShowAchievementsUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
	}

	public interface ILocalUser {
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;

		/// <summary>
		/// Raised when a scene is loaded: the host builds its objects here.
		/// </summary>
		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene(){
			return active;
		}

		/// <summary>
		/// Ends the current scene's objects and loads the named scene.
		/// </summary>
		public static void LoadScene(string sceneName){
			Loop.Clear();
			active.name = sceneName;
			if (sceneLoaded != null)
				sceneLoaded(active);
		}
	}
}
