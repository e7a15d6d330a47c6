/*
 * Declares an empty class with no members or behaviour.
 */
namespace BriroTra.Common
{
    class UserTypes
    {
    }
}
