/*
 * Nine anchor points in a three-by-three grid, listed row by row.
 */
namespace SignedPicture
{
    public class LocationSelector
    {
        public enum Position
        {
            TopLeft, TopCenter, TopRight,
            MiddleLeft, MiddleCenter, MiddleRight,
            BottomLeft, BottomCenter, BottomRight
        }
    }
}
