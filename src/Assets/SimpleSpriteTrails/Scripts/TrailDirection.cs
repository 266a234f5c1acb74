/*
 * Names the four directions a sprite trail can run: left, right, up and down.
 */
namespace Assets.SimpleSpriteTrails.Scripts
{
    public enum TrailDirection
    {
        Left,
        Right,
        Up,
        Down
    }
}
