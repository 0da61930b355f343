/*
 * Two rotation senses, given explicit values zero and one.
 */
namespace PelteVik.Component
{
    public enum Direction
    {
        Clockwise = 0,
        AntiClockwise = 1
      
    }
}
