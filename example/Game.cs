// The host: does the engine's part for the game's scripts. It holds the build's scene list, made in
// code in place of the scene files, wires the buttons as the inspector would and runs the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code when the engine loads it, and turns text commands into engine frames.
/// Start installs MakeScene as the engine's scene list and loads build index 0. Command parses a
/// line into a wait, a drag or a button click. Each of these runs through Run, which records what
/// is shown and what every text says before the frames and reports the differences afterwards.
/// MakeScene rebuilds the buttons and handlers maps on every load, so a click only reaches buttons
/// of the current scene, and no click works before Start has made a first scene.
/// </summary>
public class Game {
  /// <summary>
  /// Indexed by build index, so the order must match the cases in MakeScene. Run uses it to name
  /// the scene a command ended in.
  /// </summary>
  public static readonly string[] sceneNames = { "last day's court", "day 1 court", "day 2 court", "day 3 court", "day 4 court", "day 5 court", "day 6 court", "launch menu", "more info", "day select" };
  /// <summary>
  /// Each frame advances game time by one sixtieth of a second, and wait turns seconds into a frame
  /// count with this value.
  /// </summary>
  const float frameTime = 1f / 60;
  /// <summary>
  /// The root must be a JSON object whose property names are ConversationControl field names,
  /// because SetValues applies it again in every court scene.
  /// </summary>
  JsonElement data; //ConversationControl's inspector values
  /// <summary>
  /// Both maps are keyed by handler name, so if two buttons in one scene share a handler, the later
  /// one replaces the earlier.
  /// </summary>
  Dictionary<string, GameObject> buttons; //handler name to its button in the current scene
  Dictionary<string, MonoBehaviour> handlers; //handler name to the script it calls

  public Game(string dataPath){
    // The whole file is read and parsed here, so a missing file or bad JSON throws at
    // construction, not at the first court.
    data = JsonDocument.Parse(File.ReadAllText(dataPath)).RootElement;
  }

  // starts as a built game does: loads build index 0 and runs one frame
  public List<string> Start(){
    // Reset clears objects, coroutines, lines and the scene and quit state, so calling Start again
    // begins a fresh run.
    Engine.Reset(MakeScene);
    // StartTests expects the run to be in the launch menu, index 7, after this single frame, so
    // the scene change comes from the scripts during it and is reported as an "in" line.
    return Run(() => {
      Engine.Load(0);
      Engine.Frame(frameTime);
    });
  }

  // one command: a handler's name, "wait S" or "drag X Y X2 Y2"; returns what changed
  public List<string> Command(string line){
    // Repeated spaces are dropped, so "wait  3" still has two words.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    float[] numbers = new float[words.Length];
    // Every word after the first must be a non-negative invariant-culture number: "wait -1" and
    // "wait 1,5" are malformed, and numbers[0] stays 0 unused.
    for (int i = 1; i < words.Length; i++){
      if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]) || numbers[i] < 0){
        return new List<string> { "malformed: " + line };
      }
    }
    if (words.Length == 2 && words[0] == "wait"){
      return Run(() => {
        // For example, "wait 3" runs 180 frames and "wait 0.1" runs 6. The loop stops early once a
        // script has quit the game.
        for (int f = (int)Math.Round(numbers[1] / frameTime); f > 0 && !Engine.quit; f--){
          Engine.Frame(frameTime);
        }
      });
    }
    // A drag needs exactly four numbers, press X and Y, then the target X and Y.
    if (words.Length == 5 && words[0] == "drag"){
      return Drag(numbers);
    }
    // Anything left must be one bare handler name; a handler followed by extra words is malformed.
    if (words.Length != 1){
      return new List<string> { "malformed: " + line };
    }
    if (!buttons.ContainsKey(words[0])){
      return new List<string> { "no button here calls " + words[0] };
    }
    // A button hidden through a hidden parent also refuses the click, and no frame runs.
    if (!buttons[words[0]].activeInHierarchy){
      return new List<string> { "can't click " + buttons[words[0]].name + ": it is hidden" };
    }
    // The click is the frame's input, so the handler runs before that frame's Updates and
    // coroutines, and any scene load it asks for happens at the end of the same frame.
    return Run(() => Engine.Frame(frameTime, () => Engine.Call(handlers[words[0]], words[0])));
  }

  // presses the mouse on the desk item at X,Y, then drags it to X2,Y2
  List<string> Drag(float[] numbers){
    MoveObject item = null;
    // The last active object with a MoveObject wins. In a court only Paper has one, so a hidden
    // desk, or any menu scene, finds nothing.
    foreach (GameObject o in Engine.objects){
      if (o.activeInHierarchy && o.GetComponent<MoveObject>() != null){
        item = o.GetComponent<MoveObject>();
      }
    }
    if (item == null){
      return new List<string> { "can't drag: the desk is not shown" };
    }
    List<string> output = Run(() => {
      // Press and move fall in two separate frames, with Updates running after each. The positions
      // are screen pixels that Camera.ScreenToWorldPoint maps to world units.
      Engine.Frame(frameTime, () => {
        Input.mousePosition = new Vector3(numbers[1], numbers[2], 0);
        Engine.Call(item, "OnMouseDown");
      });
      Engine.Frame(frameTime, () => {
        Input.mousePosition = new Vector3(numbers[3], numbers[4], 0);
        Engine.Call(item, "OnMouseDrag");
      });
    });
    // The target is read after Run, so it follows the change lines. It is printed with at most two
    // decimals, so 2.0 prints "2" and 1.234 prints "1.23".
    Vector2 target = item.GetComponent<TargetJoint2D>().target;
    output.Add(string.Format(CultureInfo.InvariantCulture, "target: {0:0.##}, {1:0.##}", target.x, target.y));
    return output;
  }

  // runs the frames and says what changed: the engine's lines, objects shown or hidden, texts
  List<string> Run(Action frames){
    // The snapshot covers only objects that exist now. After a scene load the old objects are gone
    // and the new ones were never recorded, so only engine lines and the "in" line report the
    // change.
    int scene = Engine.scene;
    Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    Dictionary<Text, string> texts = new Dictionary<Text, string>();
    foreach (GameObject o in Engine.objects){
      shown[o] = o.activeInHierarchy;
      Text text = o.GetComponent<Text>();
      if (text != null){
        texts[text] = text.text;
      }
    }
    frames();
    // The engine's lines come first and are cleared, so each command reports only what its own
    // frames produced.
    List<string> output = new List<string>(Engine.lines);
    Engine.lines.Clear();
    foreach (GameObject o in Engine.objects){
      Transform parent = o.transform.parent;
      // An object whose visibility changed only because its parent's did is left out, so hiding
      // "Default UI" gives one line rather than one for every button under it.
      bool parentChanged = parent != null && shown.ContainsKey(parent.gameObject) && shown[parent.gameObject] != parent.gameObject.activeInHierarchy;
      if (shown.ContainsKey(o) && shown[o] != o.activeInHierarchy && !parentChanged){
        output.Add((o.activeInHierarchy ? "shown: " : "hidden: ") + o.name);
      }
      Text text = o.GetComponent<Text>();
      if (text != null && texts.ContainsKey(text) && texts[text] != text.text){
        output.Add("text: " + o.name + ": " + text.text);
      }
    }
    // This comes last in the output, after the engine's lines and any shown, hidden and text
    // lines.
    if (Engine.scene != scene){
      output.Add("in " + sceneNames[Engine.scene]);
    }
    return output;
  }

  // the build's scene list: 0 the last day's court, 1 to 6 the days' courts, 7 menu, 8 more info, 9 day select
  void MakeScene(int index){
    // The maps are replaced before anything is built, so handlers from the previous scene never
    // survive a load. Every scene then gets the audio objects and the options bar.
    buttons = new Dictionary<string, GameObject>();
    handlers = new Dictionary<string, MonoBehaviour>();
    GameObject audio = new GameObject("Audio");
    audio.AddComponent<AudioControl>();
    audio.AddComponent<AudioSource>(); //the music
    // Every court sound made by Sound sits under Sounds, so hiding Sounds silences them, since
    // AudioSource.Play checks activeInHierarchy.
    GameObject sounds = new GameObject("Sounds", audio);
    MakeOptions();
    if (index == 7){
      GameObject menu = new GameObject("Launch menu");
      LaunchControl launch = menu.AddComponent<LaunchControl>();
      Button("Start", menu, launch, "StrtGame");
      Button("Link", menu, launch, "link");
      Button("More info", menu, launch, "moreinif");
      Button("Day select", menu, launch, "dayselect");
    }
    else if (index == 8 || index == 9){
      GameObject page = new GameObject(sceneNames[index]);
      MoreInfo info = page.AddComponent<MoreInfo>();
      // The button names equal their handler names here: six link buttons on index 8 and seven day
      // buttons on index 9.
      string[] names = index == 8 ? new[] { "Divine", "Natural", "contract", "kant", "utility", "virtue" } : new[] { "day", "day2", "day3", "day4", "day5", "day6", "day7" };
      foreach (string name in names){
        Button(name, page, info, name);
      }
      Button("Back", page, info, "back");
    }
    else {
      // Build index 0 becomes the court with local scene 7, indexes 1 to 6 keep their own number,
      // and any other index also builds a court.
      MakeCourt(index == 0 ? 7 : index, sounds);
    }
  }

  void MakeOptions(){
    GameObject holder = new GameObject("Options");
    Options options = holder.AddComponent<Options>();
    options.X = Button("X", holder, options, "option");
    // The bar starts hidden, so only the X button can be clicked until the option handler shows
    // the bar.
    options.optionbar = Hidden(new GameObject("Option bar", holder));
    Button("Close", options.optionbar, options, "close");
    Button("Music", options.optionbar, options, "music");
    Button("Sound", options.optionbar, options, "audio");
    Button("Quit", options.optionbar, options, "quit");
    // These four are plain objects under the bar with no handler; Options switches them on and
    // off, as MenuTests checks through activeSelf.
    options.aCheck = new GameObject("Sound check", options.optionbar);
    options.aX = new GameObject("Sound box", options.optionbar);
    options.mCheck = new GameObject("Music check", options.optionbar);
    options.mX = new GameObject("Music box", options.optionbar);
  }

  void MakeCourt(int localScene, GameObject sounds){
    GameObject camera = new GameObject("Main camera");
    Camera.main = camera.AddComponent<Camera>();
    camera.transform.position = new Vector3(0, 0, -10);

    GameObject manager = new GameObject("Manager");
    SceneControl sceneControl = manager.AddComponent<SceneControl>();
    sceneControl.localScene = localScene;
    SwichScene swich = manager.AddComponent<SwichScene>();
    FinalScreen final = manager.AddComponent<FinalScreen>();
    GameObject caseManager = new GameObject("Case manager");
    ConversationControl control = caseManager.AddComponent<ConversationControl>();
    final.caseManager = caseManager;
    control.manager = manager;
    SetValues(control);

    GameObject court = new GameObject("Court");
    swich.scene = court;
    // Ten people are made and only Person 0 and Person 1 start shown. The tests expect each
    // following case to bring on the next pair.
    for (int i = 0; i < 10; i++){
      control.people[i] = Person("Person " + i, court);
      control.people[i].SetActive(i < 2);
    }
    control.judge = new GameObject("Judge", court);
    // The hanging judge is built as a Person, so it has the same joint, body and eyes as a
    // defendant.
    control.judgeHang = Hidden(Person("Hanging judge", court));
    GameObject gallows = new GameObject("Gallows", court);
    gallows.transform.position = new Vector3(4, 2, 0);
    control.hangSingle = gallows.transform;
    control.crate = Hidden(new GameObject("Crate", court));
    control.ropeEnable = Hidden(new GameObject("Taut rope", court));
    control.ropeDisable = new GameObject("Slack rope", court);
    control.gavel = new GameObject("Gavel", court).AddComponent<Animation>();
    control.DefGuilty = Hidden(new GameObject("Defendant guilty", court));
    control.DefInnocent = Hidden(new GameObject("Defendant innocent", court));
    control.PlaGuilty = Hidden(new GameObject("Plaintiff guilty", court));
    control.PlaInnocent = Hidden(new GameObject("Plaintiff innocent", court));
    string[] bubbles = { "Judge bubble", "Defense bubble", "Plaintiff bubble" };
    // Index 0 is the judge, 1 the defense and 2 the plaintiff. Each bubble carries the Text that
    // Run reports.
    for (int i = 0; i < 3; i++){
      control.speechBubbles[i] = Hidden(new GameObject(bubbles[i], court));
      control.speechText[i] = control.speechBubbles[i].AddComponent<Text>();
    }
    control.xSprite = new Sprite { name = "X eyes" };
    // It sits at the root rather than under Court, so it can be shown while the court is hidden.
    control.transitionObject = Hidden(new GameObject("Transition screen"));
    control.gavelSound = Sound("Gavel sound", sounds);
    control.deathSound = Sound("Death sound", sounds);
    control.swipeSound = Sound("Swipe sound", sounds);
    control.maleTalk = Sound("Male voice", sounds);
    control.femaleTalk = Sound("Female voice", sounds);
    swich.crinkle = Sound("Crinkle", sounds);

    GameObject ui = Hidden(new GameObject("Default UI"));
    swich.defaultUI = ui;
    final.normaUI = ui;
    // Button i calls Click(i+1) and also carries a Text for its label.
    for (int i = 0; i < 4; i++){
      control.playerButtons[i] = Button("Button " + (i + 1), ui, control, "Click" + (i + 1));
      control.buttonTexts[i] = control.playerButtons[i].AddComponent<Text>();
    }
    swich.start = new GameObject("Start prompt", ui);
    Button("Scene switch", ui, swich, "OpenScene");
    Button("Desk switch", ui, swich, "OpenDesk");

    final.finalUI = Hidden(new GameObject("Final UI"));
    // Each of the ten slots gets four markers, all shown inside the hidden Final UI.
    for (int i = 0; i < 10; i++){
      final.kill[i] = new GameObject("Kill " + i, final.finalUI);
      final.live[i] = new GameObject("Live " + i, final.finalUI);
      final.right[i] = new GameObject("Right " + i, final.finalUI);
      final.wrong[i] = new GameObject("Wrong " + i, final.finalUI);
    }
    Button("Next day", final.finalUI, sceneControl, "OnClick");

    // Paper starts at (1, 1) and is the only object with a MoveObject, which Drag looks for.
    swich.desk = Hidden(new GameObject("Desk"));
    GameObject paper = new GameObject("Paper", swich.desk);
    paper.transform.position = new Vector3(1, 1, 0);
    paper.AddComponent<TargetJoint2D>();
    paper.AddComponent<MoveObject>();
  }

  // a person: a spring joint and a body to hang by, and two eyes, each a child holding a sprite
  GameObject Person(string name, GameObject court){
    GameObject person = new GameObject(name, court);
    // The joint starts disabled and the body kinematic; the tests expect a hanging to enable the
    // one and make the other dynamic.
    person.AddComponent<SpringJoint2D>().enabled = false;
    person.AddComponent<Rigidbody2D>().isKinematic = true;
    // Socket 1 and socket 2 become child 0 and child 1 of the person, and each eye is the only
    // child of its socket, which is why the tests reach it with GetChild(i).GetChild(0).
    for (int i = 1; i < 3; i++){
      GameObject eye = new GameObject("Eye " + i, new GameObject("Eye socket " + i, person));
      eye.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Open eye" };
    }
    return person;
  }

  // sets ConversationControl's fields from the data file; an array given as an object sets the
  // entries at the indexes it names
  void SetValues(ConversationControl control){
    // Each property must name a public field, or GetField returns null and the next use of field
    // throws.
    foreach (JsonProperty value in data.EnumerateObject()){
      FieldInfo field = typeof(ConversationControl).GetField(value.Name);
      // An object value edits an existing array in place. For example, {"correctAnswers": {"2":
      // 1}} sets only correctAnswers[2] and leaves the other entries as they were.
      if (value.Value.ValueKind == JsonValueKind.Object){
        Array array = (Array)field.GetValue(control);
        foreach (JsonProperty entry in value.Value.EnumerateObject()){
          // A key that is not an integer, or an index outside the array, throws here.
          array.SetValue(entry.Value.Deserialize(field.FieldType.GetElementType()), int.Parse(entry.Name));
        }
      }
      else {
        // Any other value replaces the whole field with the value deserialized to the field's
        // type.
        field.SetValue(control, value.Value.Deserialize(field.FieldType));
      }
    }
  }

  /// <summary>
  /// The object takes the given name, and the handler is the key. The created object is returned so
  /// callers can keep it in their own fields.
  /// </summary>
  GameObject Button(string name, GameObject parent, MonoBehaviour script, string handler){
    buttons[handler] = new GameObject(name, parent);
    handlers[handler] = script;
    return buttons[handler];
  }

  AudioSource Sound(string name, GameObject sounds){
    return new GameObject(name, sounds).AddComponent<AudioSource>();
  }

  /// <summary>
  /// Returns the same object so it can be hidden inline where it is assigned.
  /// </summary>
  GameObject Hidden(GameObject o){
    o.SetActive(false);
    return o;
  }
}
