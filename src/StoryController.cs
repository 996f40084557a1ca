using System;

/// <summary>
/// Plays the story's scripted talks; no family script plays one here.
/// </summary>
public class StoryController
{
    public static StoryController Instance = new StoryController();

    public void PlayStory_Talk_CustomText(string text, Action end)
    {
    }
}
