/*
 * Contract that computes a float from t, an array of points and a point count.
 */
namespace TweenEngine
{
    public interface TweenPath
    {
        float Compute( float t, float[] points, int pointsCnt );
    }
}
