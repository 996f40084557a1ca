/// <summary>
/// The player shaken by the ground: how hard and for how long it still shakes.
/// </summary>
public partial class PeoplePlayer
{
    public int shakePower;

    public float shakeLeft;

    public void StartShake(int power, float time)
    {
        this.shakePower = power;
        this.shakeLeft = time;
    }
}
