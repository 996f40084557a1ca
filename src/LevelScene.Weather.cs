/*
 * Builds the level's sky and sound objects in one pass. It adds the sound and achievement managers
 * to the managers object, Damon to the player and a talker to the canvas. It then makes the main
 * camera, the night point and a DayManager with its map camera. A WeatherManager gets a silent
 * rain AudioSource, three rain and three splash particle systems, and a snow system. Finally it
 * makes one AudioSource and EnvSoundEnity child for each envSounds entry. The helpers Child,
 * Particles and Clip make the children and clips used throughout.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>Clips of the ambient sounds: name, seconds, and the range set in the scene, if any.</summary>
    private static readonly (string name, float length, float[] range)[] envSounds =
    {
        ("海浪", 9f, null),
        ("鸟叫", 3f, null),
        ("风声", 6f, new float[] { 5f, 7f, 0.3f, 0.4f })
    };

    /// <summary>
    /// The sky of the level: the camera and its night point, the day and night, the weather with its
    /// rain and snow, the ambient sounds, and the managers and HUD words that they reach.
    /// </summary>
    private static void BuildWeather(GameObject managers, GameObject player, Transform canvas)
    {
        managers.AddComponent<SoundManager>();
        managers.AddComponent<AchievementManager>();
        player.AddComponent<Damon>();
        UIBoardTalker talker = canvas.gameObject.AddComponent<UIBoardTalker>();
        talker.wordText = GameScenes.Make<Text>("talkText", canvas, false);

        GameObject camera = Make("Main Camera", typeof(Camera));
        // The MainCamera tag is what Unity's Camera.main looks up, so this object becomes the
        // scene's main camera.
        camera.tag = "MainCamera";
        Make("nightPoint", typeof(NightPoint));

        DayManager day = Make("DayManager", typeof(DayManager)).GetComponent<DayManager>();
        day.mapCameraObj = (Camera)Placeholder.Blank(typeof(Camera), "mapCamera", day.transform);
        day.mapCamera = day.mapCameraObj.gameObject;
        // The night object starts inactive.
        Placeholder.Fill(day).nightObj.SetActive(false);

        GameObject weatherObj = Make("WeatherManager", typeof(AudioSource), typeof(WeatherManager));
        WeatherManager weather = weatherObj.GetComponent<WeatherManager>();
        AudioSource rainSound = weatherObj.GetComponent<AudioSource>();
        rainSound.clip = Clip("rain", 10f);
        // The rain loop starts at volume 0 and stays inaudible until something raises it.
        rainSound.volume = 0f;
        weather.rainObj = Child("rainObj", weatherObj.transform, false);
        // rainFlower is active itself, but it stays hidden under the inactive rainObj until
        // rainObj is switched on.
        weather.rainFlower = Child("rainFlower", weather.rainObj.transform, true);
        weather.rains = new ParticleSystem[3];
        // Sized from rains so that one index fills both arrays: three rain systems and three
        // splash systems.
        weather.rainFlowers = new ParticleSystem[weather.rains.Length];
        for (int i = 0; i < weather.rains.Length; i++)
        {
            // Names run rain0 to rain2 and rainFlower0 to rainFlower2, each created hidden by
            // Particles.
            weather.rains[i] = Particles("rain" + i, weather.rainObj.transform);
            weather.rainFlowers[i] = Particles("rainFlower" + i, weather.rainFlower.transform);
        }
        // Snow sits directly under the weather object, not under rainObj, so it is shown or hidden
        // apart from the rain.
        weather.snowParticle = Particles("snowObj", weatherObj.transform);
        weather.snowObj = weather.snowParticle.gameObject;

        Transform sounds = Make("envSounds").transform;
        foreach (var sound in envSounds)
        {
            // Sound objects are created active, unlike the particle objects.
            GameObject soundObj = Child(sound.name, sounds, true);
            soundObj.AddComponent<AudioSource>().clip = Clip(sound.name, sound.length);
            EnvSoundEnity env = soundObj.AddComponent<EnvSoundEnity>();
            // Only entries with a range override the defaults, in the order minTime, maxTime,
            // minVol, maxVol. For example, the third entry gets times 5 to 7 and volumes 0.3 to
            // 0.4; the others keep EnvSoundEnity's own values.
            if (sound.range != null)
            {
                env.minTime = sound.range[0];
                env.maxTime = sound.range[1];
                env.minVol = sound.range[2];
                env.maxVol = sound.range[3];
            }
        }
    }

    private static GameObject Child(string name, Transform parent, bool active)
    {
        GameObject go = new GameObject(name);
        // With false, the child keeps its default local position, rotation and scale under the
        // parent instead of holding its world pose.
        go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>A hidden particle object, simulated in world space.</summary>
    private static ParticleSystem Particles(string name, Transform parent)
    {
        GameObject go = Child(name, parent, false);
        ParticleSystem particles = go.AddComponent<ParticleSystem>();
        go.AddComponent<ParticleRender>();
        return particles;
    }

    /// <summary>A blank clip of that many seconds.</summary>
    private static AudioClip Clip(string name, float seconds)
    {
        // The clip is mono at 44100 Hz, and the sample count is truncated to an int. For example,
        // rain at 10 seconds gives 441000 samples.
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }
}
