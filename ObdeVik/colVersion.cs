/*
 * Members number 0 to 3 in order; reordering shifts their values.
 */
namespace ObdeVik
{
    public enum colVersion
    {
        id,
        entrydate,
        appversion,
        dbversion,
    }
}
