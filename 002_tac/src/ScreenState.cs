/*
 * Names the four states a screen passes through during transitions.
 */
namespace tac
{
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
