namespace Obviren
{
    public static class Enums
    {
    }
}
