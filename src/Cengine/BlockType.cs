/*
 * Lists the seven piece shapes a Tetromino can spawn as.
 */
namespace Cengine
{
    public enum BlockType
    {
        fat,
        thin,
        s,
        reverseS,
        l,
        reverseL,
        t
    }
}
