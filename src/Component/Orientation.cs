/*
 * Three modes; Circle is zero, so Arc and Rotate take one and two.
 */
namespace PelteVik.Component
{
    public enum Orientation
    {
        Circle = 0,
        Arc,
        Rotate
    }
}
