/*
 * Chooses a drawable resource id for a bandwidth string by exact text match, with a fallback image
 * for everything else.
 */
namespace WelraVan.Droid.Classes.util
{
    /// <summary>
    /// The logo of a service, by its bandwidth in megabits.
    /// </summary>
    public class ImageSourceUtil
    {
        public int GetImageResource(string bandwidth)
        {
            switch (bandwidth)
            {
                case "1": return Resource.Drawable.speed_1;
                case "2": return Resource.Drawable.speed_2;
                case "4": return Resource.Drawable.speed_4;
                case "8": return Resource.Drawable.speed_8;
                case "16": return Resource.Drawable.speed_16;
                // Text such as "3", " 4" or "4.0", and null, reaches this case.
                default: return Resource.Drawable.speed_unknown;
            }
        }
    }
}
