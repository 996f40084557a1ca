// Stand-in for the Unity player on a phone: starts the game server stand-in (stubs/GameServer),
// boots the engine stand-in, loads scene 0, then reads
// commands from standard input, one a line, the way a player's fingers would act:
//   frames N | seconds S | click NAME | type NAME TEXT | press NAME X Y | drag NAME X Y |
//   release NAME | show | quit
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        public static void Main()
        {
            // The game's server runs beside the player, unless one already answers at its address.
            using Server.GameServer server = Server.GameServer.StartFromSettings();
            Engine.Boot();
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!Run(line, Console.Out)) break;
            Engine.Quit();
        }

        /// <summary>Runs one command; false when it is quit or the game ended the run.</summary>
        public static bool Run(string line, TextWriter output)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) return true;
            string arg = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "frames":
                    Engine.Frames(int.Parse(arg));
                    break;
                case "seconds":
                    Engine.Seconds(float.Parse(arg, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    Button button = Named(arg, output)?.GetComponent<Button>();
                    if (button != null && button.interactable) button.onClick.Invoke();
                    else if (button == null) output.WriteLine("no button: " + arg);
                    break;
                case "type":
                    InputField input = Named(arg, output)?.GetComponent<InputField>();
                    if (input != null) input.text = string.Join(" ", words.Skip(2));
                    break;
                case "press":
                case "drag":
                case "release":
                    Pointer(words, output);
                    break;
                case "show":
                    Show(output);
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine("unknown command: " + words[0]);
                    break;
            }
            return !Application.quitting;
        }

        private static GameObject dragging;

        private static void Pointer(string[] words, TextWriter output)
        {
            GameObject target = Named(words[1], output);
            if (target == null) return;
            var data = new PointerEventData { pointerPress = target };
            if (words.Length > 3)
            {
                data.position = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
                Input.mousePosition = data.position;
            }
            if (words[0] == "press")
                foreach (var h in target.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
            else if (words[0] == "drag")
            {
                if (dragging != target)
                    foreach (var h in target.GetComponents<IBeginDragHandler>()) h.OnBeginDrag(data);
                dragging = target;
                foreach (var h in target.GetComponents<IDragHandler>()) h.OnDrag(data);
            }
            else
            {
                foreach (var h in target.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
                if (dragging == target)
                    foreach (var h in target.GetComponents<IEndDragHandler>()) h.OnEndDrag(data);
                else
                    foreach (var h in target.GetComponents<IPointerClickHandler>()) h.OnPointerClick(data);
                dragging = null;
            }
        }

        /// <summary>The first active object whose name, or the end of whose path, is NAME.</summary>
        public static GameObject Named(string name, TextWriter output)
        {
            GameObject found = Engine.AllObjects().FirstOrDefault(g => g.activeInHierarchy && (g.name == name || Path(g).EndsWith("/" + name)));
            if (found == null) output.WriteLine("no active object: " + name);
            return found;
        }

        public static string Path(GameObject go) =>
            go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;

        /// <summary>Prints every active object that has a Text, InputField, Image or TextMesh, with its path and its text, and each thing with an enabled SpriteRenderer, with its sprite's name and its position.</summary>
        public static void Show(TextWriter output)
        {
            Scene scene = SceneManager.GetActiveScene();
            output.WriteLine($"--- scene {scene.buildIndex} ({scene.name}) ---");
            foreach (GameObject go in Engine.AllObjects().Where(g => g.activeInHierarchy))
            {
                if (go.GetComponent<Text>() is Text text) output.WriteLine(Path(go) + ": " + text.text);
                else if (go.GetComponent<InputField>() is InputField input) output.WriteLine(Path(go) + ": [input] " + input.text);
                else if (go.GetComponent<Image>() is Image image) output.WriteLine(Path(go) + ": [image" + (image.sprite != null ? " " + image.sprite.name : "") + "]");
                else if (go.GetComponent<TextMesh>() is TextMesh mesh) output.WriteLine(Path(go) + ": " + mesh.text);
                else if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sprite && sprite.enabled) output.WriteLine(Path(go) + ": [sprite" + (!string.IsNullOrEmpty(sprite.sprite?.name) ? " " + sprite.sprite.name : "") + "] " + go.transform.position);
            }
        }
    }
}
