/*
 * Pairs an image URL with a link, both stored as strings.
 */
namespace SharedProject
{
    public class Slider_Model
    {
        public string Imageurl { get; set; }
        public string Link { get; set; }

    }
}
