/*
 * Game event handlers take one GameEventArgs and return nothing.
 */
namespace GameEvent
{
    public delegate void GameEventHandler(GameEventArgs args);
}
