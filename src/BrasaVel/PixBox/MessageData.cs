/*
 * Declares an empty data class with only a parameterless constructor.
 */
namespace BrasaVel.PixBox
{
    class MessageData
    {
        public MessageData()
        {

        }

    }
}
