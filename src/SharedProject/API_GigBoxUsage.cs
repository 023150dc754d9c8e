/*
 * Declares only a parameterless constructor; it holds no state and sends no request.
 */
namespace SharedProject
{
    public class API_GigBoxUsage
    {
        public API_GigBoxUsage()
        {
        }
    }
}
