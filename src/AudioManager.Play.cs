/// <summary>
/// Sounds by name.
/// </summary>
public partial class AudioManager
{
    public void Play(string name)
    {
        this.AudioPlayFromPath(name);
    }

    /// <summary>
    /// Stops the player's sound of that name, if it is the one playing.
    /// </summary>
    public void StopWithName(string name)
    {
        if (this.playerSource.clip != null && this.playerSource.clip.name == name)
        {
            this.playerSource.Stop();
        }
    }
}
