/*
 * Declares an empty static class with no members.
 */
namespace DatabaseManager
{
    public static class Constant
    {
    }
}
