/// <summary>
/// The places of the point tip; each name, with the player's uid, is the key saved once the tip
/// has done its work.
/// </summary>
public enum PointTipTime
{
    OPEN_DELETE_IN_TAKEBACK,
    OPEN_INFO_RINGTONE_MAIN,
    OPEN_BREAK_IN_TAKEBACK,
    CHANGE_FACE_BREAK,
    CHANGE_FACE_DIE,
    SET_IN_RINGTONE_MAIN
}
