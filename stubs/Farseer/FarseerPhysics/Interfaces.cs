// Stand-in for Farseer Physics 2 (not served by any registry); see Body.cs.
namespace FarseerGames.FarseerPhysics.Interfaces
{
    /// <summary>
    /// What the simulator drops on its next step once Dispose has been called.
    /// </summary>
    public interface IIsDisposable
    {
        bool IsDisposed { get; }
    }
}
