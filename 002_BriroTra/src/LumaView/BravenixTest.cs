/*
 * Holds an empty LumaView class whose only member is a parameterless constructor.
 */
namespace LumaView
{
    class BravenixTest
    {
        public BravenixTest()
        {
        }
    }
}
